namespace Model
{
    public class Ts_Print_TemplateModel
    {
    }
}
