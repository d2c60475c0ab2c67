namespace Model.Enums
{
    public enum FlagDelete
    {
    }
}
