namespace Model
{
    /// <summary>
    /// 会员储值卡支付返回
    /// </summary>
    public class hyPayResult
    {
        /// <summary>
        /// There is one of these per card, and hyPay_Jf_Result.BatchConsume lists them.
        /// </summary>
        public string id_hy { get; set; } // 会员ID
        public decimal je_qm { get; set; } // 支付后余额
        public decimal je_qm_zs { get; set; } // 支付后赠送余额
    }
}
