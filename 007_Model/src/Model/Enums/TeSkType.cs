namespace Model.Enums
{
    public enum TeSkType
    {
    }
}
