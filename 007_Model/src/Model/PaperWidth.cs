namespace Model
{
    public class PaperWidth
    {
    }
}
