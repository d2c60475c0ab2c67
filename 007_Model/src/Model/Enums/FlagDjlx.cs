namespace Model.Enums
{
    public class FlagDjlx
    {
    }
}
