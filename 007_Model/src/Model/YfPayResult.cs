namespace Model
{
    public class YfPayResult
    {
    }
}
