namespace Model
{
    public class Tb_Sjzd
    {
    }
}
