namespace Model
{
    public class Ts_Lszd
    {
    }
}
