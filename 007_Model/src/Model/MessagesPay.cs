namespace Model
{
    public class MessagesPay
    {
    }
}
