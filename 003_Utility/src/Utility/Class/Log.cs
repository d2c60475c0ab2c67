/*
 * Static front for the log4net logger named SYSLOG, the same name FrmBase and M1Card use, so their
 * messages go to the same logger. Each method forwards the message unchanged, and the two-argument
 * Error also records the exception.
 */
using log4net;
using System;

namespace Utility
{
    /// <summary>
    /// 系统日志（log4net 日志器 SYSLOG）
    /// </summary>
    public static class Log
    {
        private static readonly ILog _log = LogManager.GetLogger("SYSLOG");

        public static void Debug(object message)
        {
            _log.Debug(message);
        }

        public static void Info(object message)
        {
            _log.Info(message);
        }

        public static void Warn(object message)
        {
            _log.Warn(message);
        }

        public static void Error(object message)
        {
            _log.Error(message);
        }

        public static void Error(object message, Exception ex)
        {
            _log.Error(message, ex);
        }
    }
}
