namespace Model
{
    /// <summary>
    /// 押金查询结果
    /// </summary>
    public class Tz_Yj_Query
    {
        /// <summary>
        /// A narrower view than Tz_Yj: it has no paihao, bz, je_qm, opt_mode or yjzh, and adds
        /// paymc.
        /// </summary>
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
        /// 押金金额
        /// </summary>
        public decimal je { get; set; }

        /// <summary>
        /// 收银方式
        /// </summary>
        public string id_pay { get; set; }

        /// <summary>
        /// 收银方式名称
        /// </summary>
        public string paymc { get; set; }

        /// <summary>
        /// 状态："0" 未使用
        /// </summary>
        public string flag_state { get; set; }

        public string rq_create { get; set; }
    }
}
