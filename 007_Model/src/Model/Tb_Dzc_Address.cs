namespace Model
{
    public class Tb_Dzc_Address
    {
    }
}
