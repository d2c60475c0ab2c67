namespace Model
{
    public class Line
    {
    }
}
