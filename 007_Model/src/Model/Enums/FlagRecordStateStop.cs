namespace Model.Enums
{
    public enum FlagRecordStateStop
    {
    }
}
