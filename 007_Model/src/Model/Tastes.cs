namespace Model
{
    public class Tastes
    {
    }
}
