namespace Model
{
    public enum Flag_TypeEnum
    {
    }
}
