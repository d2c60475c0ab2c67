namespace Model
{
    public class CpxsmxModel
    {
    }
}
