namespace Model
{
    public class Tb_Shop
    {
    }
}
