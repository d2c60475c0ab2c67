namespace Model
{
    public class LsjbHead
    {
    }
}
