/*
 * Plain data record for one member top-up flow row: string date, shop, shift and payment-method
 * ids, an int pay-type flag, member id, decimal top-up and bonus amounts, a note and creator
 * fields.
 */
namespace Model
{
    /// <summary>
    /// 会员充值流水（tz_hy_czflow）
    /// </summary>
    public class Tz_Hy_Czflow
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

        /// <summary>
        /// 充值金额
        /// </summary>
        public decimal je { get; set; }

        /// <summary>
        /// 赠送金额
        /// </summary>
        public decimal je_zs { get; set; }

        public string bz { get; set; }

        public string id_create { get; set; }

        public string rq_create { get; set; }
    }
}
