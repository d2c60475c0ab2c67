namespace Model.Enums
{
    public enum ErrorLevel
    {
        NotLogin = 0,
        Alert = 1,
        Question = 2,
        Warning = 3,
        Error = 4,
        Drump = 5,
        WARNING = Warning,
        warning = Warning,
        ERROR = Error,
        error = Error,
        Info = 6,
        Normal,
        Tip,
        提示 = Tip,
        Debug,
        Log,
        Fatal,
        Comput,
        Intercept,
        NetException,
        ShouldRetry,
        NeedWarn,
        WarningConfirm,
        给他们权限,
        认证,
        需确认,
        超20s,
        无
    }
}
