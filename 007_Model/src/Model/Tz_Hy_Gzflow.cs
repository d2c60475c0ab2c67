/*
 * Plain data record for one member credit flow row. It is laid out like Tz_Hy_Czflow but has a
 * single decimal amount je and no bonus amount, and adds op_type, which is a string code rather
 * than an int flag.
 */
namespace Model
{
    /// <summary>
    /// 会员挂账流水（tz_hy_gzflow）
    /// </summary>
    public class Tz_Hy_Gzflow
    {
        public string rq { get; set; }

        public string id_shop { get; set; }

        /// <summary>
        /// 交班ID
        /// </summary>
        public string id_lsjb { get; set; }

        /// <summary>
        /// 收银方式
        /// </summary>
        public string id_pay { get; set; }

        public int flag_pay_type { get; set; }

        public string id_hy { get; set; }

        public decimal je { get; set; }

        public string bz { get; set; }

        public string id_create { get; set; }

        public string rq_create { get; set; }

        /// <summary>
        /// 操作类型：HK 还款
        /// </summary>
        public string op_type { get; set; }
    }
}
