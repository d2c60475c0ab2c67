namespace Model
{
    public class Ts_Parm
    {
    }
}
