namespace Model.Enums
{
    public enum PaySysType
    {
    }
}
