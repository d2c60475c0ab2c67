using Model;

namespace Utility
{
    /// <summary>
    /// 当前登录信息
    /// </summary>
    public static class LogonModel
    {
        /// <summary>
        /// 当前收银员（登录时设置）
        /// </summary>
        public static Tb_User user;

        /// <summary>
        /// 当前门店（登录时设置）
        /// </summary>
        public static Tb_Shop shop;

        /// <summary>
        /// 当前零售终端
        /// </summary>
        public static Ts_Lszd terminal;
    }
}
