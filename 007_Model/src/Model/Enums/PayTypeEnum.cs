namespace Model.Enums
{
    public enum PayTypeEnum
    {
    }
}
