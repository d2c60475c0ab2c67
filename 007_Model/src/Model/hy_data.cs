namespace Model
{
    /// <summary>
    /// 多会员储值卡合并支付的请求项
    /// </summary>
    public class hy_data
    {
        /// <summary>
        /// Each card in a combined payment gets its own entry and its own password.
        /// </summary>
        public string id_hy { get; set; } // 会员ID
        public string password { get; set; } // 支付密码
        public decimal je { get; set; } // 支付金额
    }
}
