namespace Model
{
    public class ordercount
    {
    }
}
