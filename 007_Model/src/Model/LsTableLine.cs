namespace Model
{
    public class LsTableLine
    {
    }
}
