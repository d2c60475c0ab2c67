namespace Model
{
    public class hyPayResult
    {
    }
}
