namespace Model
{
    public class douyinCoupon
    {
    }
}
