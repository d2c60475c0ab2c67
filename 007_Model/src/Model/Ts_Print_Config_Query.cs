namespace Model
{
    public class Ts_Print_Config_Query
    {
    }
}
