namespace Model
{
    public class gongneng
    {
    }
}
