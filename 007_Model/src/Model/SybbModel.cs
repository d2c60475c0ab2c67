namespace Model
{
    public class SybbModel
    {
    }
}
