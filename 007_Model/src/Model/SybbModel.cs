/*
 * Holds one row of the daily cashier report: row number, date, cashier, total and one decimal
 * amount per payment method. Each shown property carries a Property attribute with a column
 * header, a width and, for most, an alignment, so the report's columns are described by these
 * attributes. Amount columns are right-aligned and the row number is centred.
 */
using System;
using System.Windows.Forms;

namespace Model
{
    /// <summary>
    /// 报表：收银报表（按日汇总各支付方式收款）
    /// 支付列标题为“名称:支付方式flag_type”，显示时取该支付方式的名称
    /// </summary>
    public class SybbModel
    {
        /// <summary>
        /// xh is object, not int, so the same column can hold either a number or text.
        /// </summary>
        [Property("序号", 60, DataGridViewContentAlignment.MiddleCenter)]
        public object xh { get; set; } // 序号（int）；合计行由 FrmReport 写入“合计”
        [Property("日期", 160)]
        public DateTime rq_create { get; set; }
        [Property("收银员", 100)]
        public string mc_user { get; set; }
        /// <summary>
        /// je_total is declared before the per-method amounts and has a width of 100, wider than
        /// their 90.
        /// </summary>
        [Property("合计", 100, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_total { get; set; }
        /// <summary>
        /// In a header such as 现金:1, the part after the colon, 1, is the payment flag_type; the
        /// codes here run 1 to 8, then 10 to 12, 44, 88 and 99 to 106.
        /// </summary>
        [Property("现金:1", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_xj { get; set; }
        [Property("银行卡:2", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_yhk { get; set; }
        [Property("储值卡:3", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_czk { get; set; }
        [Property("支付宝:4", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_zfb { get; set; }
        [Property("微信:5", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_wx { get; set; }
        [Property("购物券:6", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_gwq { get; set; }
        [Property("积分抵现:7", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_jfdx { get; set; }
        [Property("会员次卡:8", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_hyck { get; set; }
        [Property("云闪付:10", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_ysf { get; set; }
        [Property("微信刷脸:11", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_wxrl { get; set; }
        [Property("京东:12", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_jd { get; set; }
        [Property("抖音券:44", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_dycoupon { get; set; }
        [Property("在线支付:88", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_onlinepay { get; set; }
        [Property("其他:99", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_qt { get; set; }
        [Property("其他2:100", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_qt2 { get; set; }
        [Property("其他3:101", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_qt3 { get; set; }
        [Property("其他4:102", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_qt4 { get; set; }
        [Property("其他5:103", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_qt5 { get; set; }
        [Property("其他6:104", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_qt6 { get; set; }
        [Property("押金:105", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_yj { get; set; }
        [Property("会员挂账:106", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_hygz { get; set; }

        /// <summary>
        /// Unlike every other amount here, je_yhq has no Property attribute, and it shares payment
        /// type 6 with je_gwq.
        /// </summary>
        public decimal je_yhq { get; set; } // 优惠券(与购物券同为支付方式6)
    }
}
