namespace Model
{
    public class DzcParamModel
    {
    }
}
