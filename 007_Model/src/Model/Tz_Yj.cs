namespace Model
{
    /// <summary>
    /// 押金（tz_yj）
    /// </summary>
    public class Tz_Yj
    {
        public string id { get; set; }

        /// <summary>
        /// 押金单号
        /// </summary>
        public string dh { get; set; }

        public string phone { get; set; }

        /// <summary>
        /// 客户姓名
        /// </summary>
        public string kh_name { get; set; }

        /// <summary>
        /// 牌号
        /// </summary>
        public string paihao { get; set; }

        public string bz { get; set; }

        /// <summary>
        /// 押金金额
        /// </summary>
        public decimal je { get; set; }

        /// <summary>
        /// 期末金额
        /// </summary>
        public decimal je_qm { get; set; }

        /// <summary>
        /// 收银方式
        /// </summary>
        public string id_pay { get; set; }

        /// <summary>
        /// 状态："0" 未使用，"1" 已使用
        /// </summary>
        public string flag_state { get; set; }

        public string rq_create { get; set; }

        public int opt_mode { get; set; }

        /// <summary>
        /// 押金找回金额
        /// </summary>
        public decimal yjzh { get; set; }
    }
}
