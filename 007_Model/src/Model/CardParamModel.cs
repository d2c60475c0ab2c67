namespace Model
{
    public class CardParamModel
    {
    }
}
