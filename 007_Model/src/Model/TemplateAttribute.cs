namespace Model
{
    public class TemplateAttribute
    {
    }
}
