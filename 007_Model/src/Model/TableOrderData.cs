namespace Model
{
    public class TableOrderData
    {
    }
}
