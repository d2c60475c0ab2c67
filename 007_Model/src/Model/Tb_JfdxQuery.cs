namespace Model
{
    /// <summary>
    /// 会员积分抵现查询结果
    /// </summary>
    public class Tb_JfdxQuery
    {
        /// <summary>
        /// 抵现金额的倍数
        /// </summary>
        public decimal hy_jfdx_je { get; set; }

        /// <summary>
        /// 可抵现最大金额
        /// </summary>
        public decimal je_dx { get; set; }

        /// <summary>
        /// 使用积分抵现的最低消费
        /// </summary>
        public decimal je_min_xf { get; set; }
    }
}
