namespace Model.Enums
{
    public enum FlagTableState
    {
    }
}
