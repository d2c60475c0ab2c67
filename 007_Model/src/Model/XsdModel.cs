namespace Model
{
    public class XsdModel
    {
    }
}
