namespace Model
{
    public class PageData<T>
    {
    }
}
