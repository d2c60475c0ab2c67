namespace Model
{
    public class Tb_Advert
    {
    }
}
