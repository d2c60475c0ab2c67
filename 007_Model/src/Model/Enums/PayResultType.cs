namespace Model.Enums
{
    public enum PayResultType
    {
    }
}
