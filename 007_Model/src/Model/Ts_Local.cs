namespace Model
{
    public class Ts_Local
    {
    }
}
