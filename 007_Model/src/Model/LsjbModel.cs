namespace Model
{
    public class LsjbModel
    {
    }
}
