using System.Configuration;

namespace Utility
{
    /// <summary>
    /// 程序配置文件（appSettings）
    /// </summary>
    public static class ConfigHelper
    {
        /// <summary>
        /// 取 appSettings 中 key 的值，没有时为 null
        /// </summary>
        public static string GetConfigString(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
