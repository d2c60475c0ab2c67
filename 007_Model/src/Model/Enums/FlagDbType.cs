namespace Model.Enums
{
    public enum FlagDbType
    {
    }
}
