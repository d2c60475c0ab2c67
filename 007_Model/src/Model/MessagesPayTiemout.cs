namespace Model
{
    public class MessagesPayTiemout
    {
    }
}
