namespace Model
{
    public class Tb_Promote_Query
    {
    }
}
