namespace Model
{
    public class PropertyAttribute
    {
    }
}
