namespace Promote
{
    public enum ErrorLevel
    {
        NotLogin = 0,
        Alert = 1,
        Question = 2,
        Warning = 3,
        Error = 4,
        Drump = 5
    }
}
