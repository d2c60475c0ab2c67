/*
 * Holds the demo-login flag and exposes the demo account names and passwords from the Demo section
 * of the settings file. Each property calls PublicUtil.GetSetting on every access, passing an
 * empty string as the default, so nothing is cached in this class.
 */
namespace Utility
{
    /// <summary>
    /// 演示版登录
    /// 演示账号（注册用的账号密码、门店登录的账号密码）在 Setting.ini [Demo]；演示登录同样要经过门店验证
    /// </summary>
    public static class FoodDemoUtil
    {
        /// <summary>
        /// 本次是否演示版登录
        /// </summary>
        public static bool IS_DEMO_LOGIN;

        /// <summary>
        /// 演示门店注册账号
        /// </summary>
        public static string _registerLoginName
        {
            get { return PublicUtil.GetSetting("Demo", "RegisterLoginName", string.Empty); }
        }

        /// <summary>
        /// 演示门店注册密码
        /// </summary>
        public static string _registerLoginPass
        {
            get { return PublicUtil.GetSetting("Demo", "RegisterLoginPass", string.Empty); }
        }

        /// <summary>
        /// 演示门店收银员账号
        /// </summary>
        public static string _shopLoginName
        {
            get { return PublicUtil.GetSetting("Demo", "ShopLoginName", string.Empty); }
        }

        /// <summary>
        /// 演示门店收银员密码
        /// </summary>
        public static string _shopLoginPass
        {
            get { return PublicUtil.GetSetting("Demo", "ShopLoginPass", string.Empty); }
        }
    }
}
