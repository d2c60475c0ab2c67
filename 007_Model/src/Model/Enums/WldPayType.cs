namespace Model.Enums
{
    public enum WldPayType
    {
    }
}
