namespace Model
{
    public class goods_area
    {
    }
}
