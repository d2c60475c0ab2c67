/*
 * Numbered message kinds; several names alias one value, so ToString on such a value may return
 * any alias.
 */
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
        /// <summary>
        /// Counting resumes from Tip (8), so Debug is 9.
        /// </summary>
        Debug,
        Log,
        Fatal,
        Intercept,
        NetException,
        ShouldRetry,
        认证,
        超20s,
        无,
        /// <summary>
        /// 需授权（GrantBLL：无此权限，可由有权限的人授权）
        /// </summary>
        Comput = Error,
        /// <summary>
        /// All equal Error, 4.
        /// </summary>
        NeedWarn = Comput,
        WarningConfirm = Comput,
        给他们权限 = Comput,
        需确认 = Comput
    }
}
