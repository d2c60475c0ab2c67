namespace Model
{
    public class Tb_Gys
    {
    }
}
