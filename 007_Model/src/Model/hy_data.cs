namespace Model
{
    public class hy_data
    {
    }
}
