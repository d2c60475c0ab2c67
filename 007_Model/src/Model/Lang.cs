namespace Model
{
    public class Lang
    {
    }
}
