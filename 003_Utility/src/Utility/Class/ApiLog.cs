/*
 * Forwards API request and response messages to the log4net logger named APILOG, so they can be
 * routed apart from the system log.
 */
using log4net;

namespace Utility
{
    /// <summary>
    /// 接口日志（请求、返回报文）（log4net 日志器 APILOG）
    /// </summary>
    public static class ApiLog
    {
        private static readonly ILog _log = LogManager.GetLogger("APILOG");

        public static void Debug(object message)
        {
            _log.Debug(message);
        }

        public static void Info(object message)
        {
            _log.Info(message);
        }
    }
}
