namespace Model
{
    public class Tb_Hy
    {
    }
}
