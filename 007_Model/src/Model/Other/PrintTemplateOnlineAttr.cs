namespace Model.Other
{
    public class PrintTemplateOnlineAttr
    {
    }
}
