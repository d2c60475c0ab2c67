namespace Model
{
    public class Sellout
    {
    }
}
