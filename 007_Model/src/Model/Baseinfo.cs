namespace Model
{
    public class Baseinfo
    {
    }
}
