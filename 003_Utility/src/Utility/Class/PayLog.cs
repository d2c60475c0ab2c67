/*
 * Writes payment messages at Info or Error level to the log4net logger named PAYLOG, which is
 * looked up once when the class loads.
 */
using log4net;

namespace Utility
{
    /// <summary>
    /// 支付日志（log4net 日志器 PAYLOG）
    /// </summary>
    public static class PayLog
    {
        private static readonly ILog _log = LogManager.GetLogger("PAYLOG");

        public static void Info(object message)
        {
            _log.Info(message);
        }

        public static void Error(object message)
        {
            _log.Error(message);
        }
    }
}
