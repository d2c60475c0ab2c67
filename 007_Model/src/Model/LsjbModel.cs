/*
 * One row of the shift-handover report. Properties tagged with Property become grid columns with
 * the given title, width and alignment. The untagged properties at the end are carried for
 * grouping and lookups but are not shown.
 */
using System.Windows.Forms;

namespace Model
{
    /// <summary>
    /// 报表：交班查询（td_ls_jb_1 与 td_ls_jb_2 联查）
    /// </summary>
    public class LsjbModel
    {
        /// <summary>
        /// Only this column and the type column are centred; columns without an alignment argument
        /// default to MiddleLeft.
        /// </summary>
        [Property("序号", 60, DataGridViewContentAlignment.MiddleCenter)]
        public int xh { get; set; }
        /// <summary>
        /// No alignment given, so it is left-aligned like the text columns below.
        /// </summary>
        [Property("上班时间", 160)]
        public string rq { get; set; }
        [Property("收银员", 100)]
        public string mc_user { get; set; }
        [Property("首单时间", 160)]
        public string rq_firstbill { get; set; }
        [Property("末单时间", 160)]
        public string rq_lastbill { get; set; }
        [Property("类型", 80, DataGridViewContentAlignment.MiddleCenter)]
        public string type { get; set; }
        [Property("支付方式", 100)]
        public string pay_type { get; set; }
        /// <summary>
        /// Counts and amounts are right-aligned so that digits line up.
        /// </summary>
        [Property("笔数", 70, DataGridViewContentAlignment.MiddleRight)]
        public int bs_xs { get; set; }
        [Property("金额", 100, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_pay { get; set; }

        public decimal je_xs { get; set; } // 销售金额
        public decimal je_cz { get; set; } // 充值金额
        public string id_user { get; set; } // 收银员ID
        public string id_pay { get; set; } // 支付方式ID
        public int flag_type { get; set; } // 类型 1销售 2退货 3充值 5押金 6挂账
    }
}
