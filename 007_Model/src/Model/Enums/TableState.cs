namespace Model.Enums
{
    public enum TableState
    {
    }
}
