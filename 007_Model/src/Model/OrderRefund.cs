namespace Model
{
    public class OrderRefund
    {
    }
}
