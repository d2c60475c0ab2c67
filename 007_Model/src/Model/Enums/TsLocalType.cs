namespace Model.Enums
{
    public enum TsLocalType
    {
    }
}
