namespace Model.Enums
{
    public enum FlagTableType
    {
    }
}
