namespace Model
{
    /// <summary>
    /// 会员积分抵现返回
    /// </summary>
    public class hyPay_Jf_dx
    {
        /// <summary>
        /// Only the points balance comes back here, with no per-card results.
        /// </summary>
        public decimal jf_qm { get; set; } // 期末积分
    }
}
