namespace Utility
{
    /// <summary>
    /// 扫码点餐服务
    /// </summary>
    public static class Httphelp
    {
        /// <summary>
        /// 扫码点餐服务地址（小票上的二维码），Setting.ini [Url] Rss，未配置时指向本机
        /// </summary>
        public static string Rss
        {
            get { return PublicUtil.GetSetting("Url", "Rss", "http://127.0.0.1:8080"); }
        }
    }
}
