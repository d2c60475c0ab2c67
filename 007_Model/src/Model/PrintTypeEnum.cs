namespace Model
{
    public enum PrintTypeEnum
    {
    }
}
