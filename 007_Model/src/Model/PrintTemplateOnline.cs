namespace Model
{
    public enum PrintTemplateOnline
    {
    }
}
