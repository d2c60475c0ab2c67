namespace Model
{
    public class Ts_Exception
    {
    }
}
