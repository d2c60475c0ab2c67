namespace Model.Enums
{
    public enum PayFlagSk
    {
    }
}
