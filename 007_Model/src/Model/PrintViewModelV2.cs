namespace Model
{
    public class PrintViewModelV2
    {
    }
}
