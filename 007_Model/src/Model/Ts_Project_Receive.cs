namespace Model
{
    public class Ts_Project_Receive
    {
    }
}
