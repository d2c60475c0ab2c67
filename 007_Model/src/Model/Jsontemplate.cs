namespace Model
{
    public class Jsontemplate
    {
    }
}
