namespace Model
{
    public class XsrbbModel
    {
    }
}
