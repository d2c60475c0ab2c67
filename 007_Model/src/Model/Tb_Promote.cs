namespace Model
{
    public class Tb_Promote
    {
    }
}
