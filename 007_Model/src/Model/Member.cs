namespace Model
{
    /// <summary>
    /// 会员（会员接口 BaseQuery 返回）
    /// </summary>
    public class Member
    {
        /// <summary>
        /// 基础信息
        /// </summary>
        public Baseinfo baseinfo { get; set; }

        /// <summary>
        /// 储值余额
        /// </summary>
        public Je je { get; set; }

        /// <summary>
        /// 积分
        /// </summary>
        public Jf jf { get; set; }

        /// <summary>
        /// 挂账额度
        /// </summary>
        public Hycredit hycredit { get; set; }
    }
}
