namespace Model.Enums
{
    public enum FlagHylx
    {
    }
}
