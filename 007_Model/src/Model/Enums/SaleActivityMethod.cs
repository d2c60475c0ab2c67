namespace Model.Enums
{
    public enum SaleActivityMethod
    {
    }
}
