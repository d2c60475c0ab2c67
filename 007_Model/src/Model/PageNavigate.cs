namespace Model
{
    public class PageNavigate
    {
    }
}
