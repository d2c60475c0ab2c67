namespace Model
{
    /// <summary>
    /// 用户（tb_user）
    /// </summary>
    public class Tb_User
    {
        public string id { get; set; }

        /// <summary>
        /// 编码
        /// </summary>
        public string bm { get; set; }

        /// <summary>
        /// 姓名
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// 登录名
        /// </summary>
        public string username { get; set; }

        /// <summary>
        /// 密码（MD5）
        /// </summary>
        public string password { get; set; }

        /// <summary>
        /// 状态：0 停用
        /// </summary>
        public int flag_state { get; set; }
    }
}
