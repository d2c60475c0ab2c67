namespace Model
{
    public class Sellout_result
    {
    }
}
