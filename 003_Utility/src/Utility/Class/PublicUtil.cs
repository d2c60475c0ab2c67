/*
 * Supplies file paths under the application base directory, plus service addresses and payment
 * parameters. Paths are rebuilt on each property read. Addresses and keys go through GetSetting,
 * which reads Setting.ini through a new IniUtil on every access. GetSetting returns a per-key
 * default when the entry comes back null or empty. Nothing is cached in this class, so each
 * property read consults IniUtil again.
 */
using System;
using System.IO;

namespace Utility
{
    /// <summary>
    /// 公共参数：文件路径、服务地址
    /// 服务地址从 Setting.ini 读取（[Url]、[Pay] 两节），没有配置时指向本机 127.0.0.1
    /// </summary>
    public static class PublicUtil
    {
        /// <summary>
        /// 未配置地址时使用的本机地址
        /// </summary>
        private const string LocalUrl = "http://127.0.0.1:8080";

        #region 路径

        /// <summary>
        /// 系统配置文件
        /// </summary>
        public static string SettingIni
        {
            get { return AppDomain.CurrentDomain.BaseDirectory + "Setting.ini"; }
        }

        /// <summary>
        /// 界面配置文件
        /// </summary>
        public static string UISettingIni
        {
            get { return AppDomain.CurrentDomain.BaseDirectory + "UISetting.ini"; }
        }

        /// <summary>
        /// 主数据库（促销计算用）
        /// </summary>
        public static string DbPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "yposmain.db"); }
        }

        /// <summary>
        /// 商品图片目录
        /// </summary>
        public static string PicPath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images"); }
        }

        #endregion

        /// <summary>
        /// 默认字体
        /// </summary>
        public static readonly string DefaultFontName = "微软雅黑";

        #region 服务地址

        /// <summary>
        /// 注册中心（门店注册、注册页面）
        /// </summary>
        public static string SSOUrl
        {
            // With no SSOUrl entry, the bare local address is used; the payment addresses below
            // append their own paths to that same local base.
            get { return GetSetting("Url", "SSOUrl", LocalUrl); }
        }

        /// <summary>
        /// 统一支付网关
        /// </summary>
        public static string UnifiedPayUrl
        {
            // The default gateway address is the local base plus /pay/gateway, so an unconfigured
            // client sends payment calls to the local machine.
            get { return GetSetting("Url", "UnifiedPayUrl", LocalUrl + "/pay/gateway"); }
        }

        /// <summary>
        /// 刷脸支付
        /// </summary>
        public static string FacePayUrl
        {
            get { return GetSetting("Url", "FacePayUrl", LocalUrl + "/pay/facepay"); }
        }

        /// <summary>
        /// 刷脸支付凭证
        /// </summary>
        public static string FaceAuthUrl
        {
            get { return GetSetting("Url", "FaceAuthUrl", LocalUrl + "/pay/faceauth"); }
        }

        /// <summary>
        /// 运维服务（日志下载任务、日志上传）
        /// </summary>
        public static string ApiywUrl
        {
            // Like SSOUrl, this falls back to the bare local address rather than to a sub-path.
            get { return GetSetting("Url", "ApiywUrl", LocalUrl); }
        }

        /// <summary>
        /// 银飞退款（接在业务服务地址后）
        /// </summary>
        public static readonly string YfRefundOrder = "/YfPayService/RefundOrder";

        /// <summary>
        /// 银飞退款查询（接在业务服务地址后）
        /// </summary>
        public static readonly string YfQueryRefundOrder = "/YfPayService/QueryRefundOrder";

        #endregion

        #region 支付参数

        /// <summary>
        /// 统一支付机构号
        /// </summary>
        public static string AgentID
        {
            // Defaults to an empty string, so callers get an empty agent ID, never null, when the
            // [Pay] section lacks it.
            get { return GetSetting("Pay", "AgentID", string.Empty); }
        }

        /// <summary>
        /// 统一支付签名密钥
        /// </summary>
        public static string UnifiedPayKey
        {
            // Like AgentID, a missing key yields an empty string, which SignUtil would then append
            // as an empty key suffix.
            get { return GetSetting("Pay", "UnifiedPayKey", string.Empty); }
        }

        #endregion

        /// <summary>
        /// 读取 Setting.ini 的配置，未配置时返回默认值
        /// </summary>
        internal static string GetSetting(string section, string key, string defaultValue)
        {
            // A new IniUtil is built per call from the SettingIni path; no instance is kept
            // between calls.
            string value = new IniUtil(SettingIni).GetValue(section, key);
            // A null result and an empty string are treated alike, so a key written as blank in
            // the file still falls back to the default.
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }
    }
}
