namespace Model
{
    public class PayParm
    {
    }
}
