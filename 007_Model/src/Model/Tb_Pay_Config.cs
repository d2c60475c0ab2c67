namespace Model
{
    /// <summary>
    /// 支付配置（tb_pay_config）
    /// </summary>
    public class Tb_Pay_Config
    {
        /// <summary>
        /// 支付类型
        /// </summary>
        public int flag_type { get; set; }

        /// <summary>
        /// 参数编码
        /// </summary>
        public string parmcode { get; set; }

        /// <summary>
        /// 参数值
        /// </summary>
        public string parmvalue { get; set; }
    }
}
