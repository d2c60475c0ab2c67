namespace Model
{
    public class LsjbyjBody
    {
    }
}
