namespace Model
{
    public enum PrinterEnum
    {
    }
}
