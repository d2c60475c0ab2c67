namespace Model
{
    public class LsjbBody
    {
    }
}
