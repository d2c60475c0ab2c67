namespace Model.Enums
{
    public class Parm_Pos_Code
    {
    }
}
