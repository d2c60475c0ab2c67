namespace Model
{
    public class Tz_Yj
    {
    }
}
