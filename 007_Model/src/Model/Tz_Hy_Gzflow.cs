namespace Model
{
    public class Tz_Hy_Gzflow
    {
    }
}
