namespace Model
{
    public class Ts_Key
    {
    }
}
