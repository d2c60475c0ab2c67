namespace Model
{
    public class Ts_Parm_Shop
    {
    }
}
