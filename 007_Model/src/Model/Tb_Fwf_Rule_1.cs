namespace Model
{
    /// <summary>
    /// 服务费规则明细（tb_fwf_rule_1）
    /// </summary>
    public class Tb_Fwf_Rule_1
    {
        /// <summary>
        /// 开始日期
        /// </summary>
        public string day_b { get; set; }

        /// <summary>
        /// 结束日期
        /// </summary>
        public string day_e { get; set; }

        /// <summary>
        /// 适用星期
        /// </summary>
        public string weeks { get; set; }

        /// <summary>
        /// 开始时间
        /// </summary>
        public string time_b { get; set; }

        /// <summary>
        /// 结束时间
        /// </summary>
        public string time_e { get; set; }

        /// <summary>
        /// 收费比例
        /// </summary>
        public decimal je_sfbl { get; set; }
    }
}
