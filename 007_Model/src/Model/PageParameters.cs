namespace Model
{
    public class PageParameters
    {
    }
}
