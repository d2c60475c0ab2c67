namespace Model
{
    public class CpxshzModel
    {
    }
}
