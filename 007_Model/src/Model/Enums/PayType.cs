namespace Model.Enums
{
    public enum PayType
    {
    }
}
