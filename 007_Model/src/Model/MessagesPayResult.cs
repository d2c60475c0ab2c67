namespace Model
{
    public class MessagesPayResult
    {
    }
}
