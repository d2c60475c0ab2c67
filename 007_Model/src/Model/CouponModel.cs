namespace Model
{
    public class CouponModel
    {
    }
}
