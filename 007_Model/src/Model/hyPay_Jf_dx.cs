namespace Model
{
    public class hyPay_Jf_dx
    {
    }
}
