namespace Model
{
    public class Tb_Dinnertable_State
    {
    }
}
