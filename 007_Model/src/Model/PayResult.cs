namespace Model
{
    public class PayResult
    {
    }
}
