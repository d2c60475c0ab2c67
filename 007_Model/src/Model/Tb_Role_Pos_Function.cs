namespace Model
{
    public class Tb_Role_Pos_Function
    {
    }
}
