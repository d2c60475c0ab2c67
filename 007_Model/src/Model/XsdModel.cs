/*
 * Describes one row of the sales-bill report. Each Property attribute pairs a column caption with
 * a number. Numeric columns also name a DataGridViewContentAlignment: amounts are right-aligned
 * and the sequence is centred.
 */
using System.Windows.Forms;

namespace Model
{
    /// <summary>
    /// 报表：销售单查询
    /// </summary>
    public class XsdModel
    {
        /// <summary>
        /// xh is typed object so one column can hold an int on bill rows and the text that
        /// FrmReport writes on the total row. An int property could not hold that text.
        /// </summary>
        [Property("序号", 60, DataGridViewContentAlignment.MiddleCenter)]
        public object xh { get; set; } // 序号（int）；合计行由 FrmReport 写入“合计”
        [Property("单号", 200)]
        public string dh { get; set; }
        [Property("日期", 160)]
        public string rq { get; set; }
        [Property("桌台", 100)]
        public string table_name { get; set; }
        [Property("会员", 100)]
        public string mc_hy { get; set; }
        [Property("收银员", 100)]
        public string mc_jbr { get; set; }
        [Property("原价金额", 100, DataGridViewContentAlignment.MiddleRight)]
        public decimal je { get; set; }
        /// <summary>
        /// zk is the only nullable amount here, so a bill without a discount can keep null instead
        /// of 0.
        /// </summary>
        [Property("折扣", 70, DataGridViewContentAlignment.MiddleRight)]
        public decimal? zk { get; set; }
        [Property("优惠金额", 100, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_yh { get; set; }
        [Property("服务费", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_fwf { get; set; }
        [Property("应收金额", 100, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_ys { get; set; }
        [Property("实收金额", 100, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_ss { get; set; }
        [Property("找零金额", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_zh { get; set; }
        [Property("积分", 80, DataGridViewContentAlignment.MiddleRight)]
        public decimal jf { get; set; }
    }
}
