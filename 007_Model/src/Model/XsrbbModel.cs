/*
 * Describes one row of the daily sales report with the same Property attribute pattern as the
 * sales-bill report.
 */
using System.Windows.Forms;

namespace Model
{
    /// <summary>
    /// 报表：销售日报表
    /// </summary>
    public class XsrbbModel
    {
        /// <summary>
        /// xh is typed object so the total row can hold text in place of the int.
        /// </summary>
        [Property("序号", 60, DataGridViewContentAlignment.MiddleCenter)]
        public object xh { get; set; } // 序号（int）；合计行由 FrmReport 写入“合计”
        [Property("日期", 120)]
        public string rq { get; set; }
        [Property("明细金额", 100, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_mx { get; set; }
        [Property("优惠金额", 100, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_yh { get; set; }
        [Property("应收金额", 100, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_ys { get; set; }
        [Property("实收金额", 100, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_ss { get; set; }
        /// <summary>
        /// sl_rs and dj_rs are nullable, so both can stay null on a day without a head count rather
        /// than reading 0.
        /// </summary>
        [Property("就餐人数", 90, DataGridViewContentAlignment.MiddleRight)]
        public int? sl_rs { get; set; }
        [Property("人均消费", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal? dj_rs { get; set; }
    }
}
