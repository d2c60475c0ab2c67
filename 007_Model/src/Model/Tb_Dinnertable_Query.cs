namespace Model
{
    public class Tb_Dinnertable_Query
    {
    }
}
