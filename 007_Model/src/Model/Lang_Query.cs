namespace Model
{
    public class Lang_Query
    {
    }
}
