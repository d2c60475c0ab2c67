namespace Model
{
    public class TableEntity
    {
    }
}
