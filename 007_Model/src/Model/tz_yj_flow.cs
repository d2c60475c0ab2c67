namespace Model
{
    public class tz_yj_flow
    {
    }
}
