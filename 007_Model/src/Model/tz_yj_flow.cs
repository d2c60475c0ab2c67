/*
 * Plain data record for one deposit flow row: owner, id, parent deposit id, string date, shop,
 * bill number and id, a bm_djlx code, decimal je and je_qm_last, creator, note, pay number, shift
 * id, state and payment method. flag_state is an int here, while Tz_Yj.flag_state is a string, so
 * values have to be converted when moving between the two classes.
 */
namespace Model
{
    /// <summary>
    /// 押金流水（tz_yj_flow）
    /// </summary>
    public class tz_yj_flow
    {
        public string id_masteruser { get; set; }

        public string id { get; set; }

        /// <summary>
        /// 押金ID
        /// </summary>
        public string id_yj { get; set; }

        public string rq { get; set; }

        public string id_shop { get; set; }

        public string dh { get; set; }

        public string id_bill { get; set; }

        public string bm_djlx { get; set; }

        public decimal je { get; set; }

        public decimal je_qm_last { get; set; }

        public string id_create { get; set; }

        public string bz { get; set; }

        public string rq_create { get; set; }

        /// <summary>
        /// 支付单号
        /// </summary>
        public string dh_pay { get; set; }

        /// <summary>
        /// 交班ID
        /// </summary>
        public string id_lsjb { get; set; }

        /// <summary>
        /// 状态：0 登记，1 使用，9 退款
        /// </summary>
        public int flag_state { get; set; }

        /// <summary>
        /// 收银方式
        /// </summary>
        public string id_pay { get; set; }
    }
}
