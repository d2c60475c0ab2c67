namespace Model
{
    public class groupon_objects
    {
    }
}
