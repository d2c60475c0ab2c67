namespace Model.Enums
{
    public enum BmFunction
    {
    }
}
