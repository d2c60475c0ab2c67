namespace Model
{
    public class Lsjb_Query
    {
    }
}
