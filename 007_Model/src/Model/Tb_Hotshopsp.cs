namespace Model
{
    public class Tb_Hotshopsp
    {
    }
}
