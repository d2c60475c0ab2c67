namespace Model
{
    public class Taste
    {
    }
}
