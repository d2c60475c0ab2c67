namespace Model
{
    public class PayResultQuery
    {
    }
}
