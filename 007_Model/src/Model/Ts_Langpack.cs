namespace Model
{
    public class Ts_Langpack
    {
    }
}
