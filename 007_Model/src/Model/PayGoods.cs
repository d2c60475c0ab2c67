namespace Model
{
    public class PayGoods
    {
    }
}
