namespace Model.Enums
{
    public enum VoiceType
    {
    }
}
