/*
 * Holds one row of the dish sales summary report. Each property with a Property attribute carries
 * its column header, a width and, for the serial and the numbers, an alignment, with money and
 * quantity columns aligned right. Properties without the attribute come after the columns and hold
 * identifiers and extra details of the row.
 */
using System;
using System.Windows.Forms;

namespace Model
{
    /// <summary>
    /// 报表：菜品销售汇总
    /// </summary>
    public class CpxshzModel
    {
        [Property("序号", 60, DataGridViewContentAlignment.MiddleCenter)]
        public object xh { get; set; } // 序号（int）；合计行由 FrmReport 写入“合计”
        [Property("编码", 120)]
        public string bm { get; set; }
        [Property("名称", 160)]
        public string mc { get; set; }
        [Property("规格", 80)]
        public string gg { get; set; }
        [Property("分类", 100)]
        public string mc_spfl { get; set; }
        /// <summary>
        /// Nullable, so a row may have no unit price.
        /// </summary>
        [Property("单价", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal? dj { get; set; }
        [Property("销售数量", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal sl { get; set; }
        [Property("销售金额", 100, DataGridViewContentAlignment.MiddleRight)]
        public decimal je { get; set; }
        [Property("实销数量", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal sl_ss { get; set; }
        [Property("实收金额", 100, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_ss { get; set; }
        [Property("优惠金额", 100, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_yh { get; set; }
        [Property("退货数量", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal sl_th { get; set; }
        [Property("退货金额", 100, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_th { get; set; }
        [Property("赠送数量", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal sl_zs { get; set; }
        [Property("赠送金额", 100, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_zs { get; set; }

        /// <summary>
        /// From here on no Property attribute is set. These properties carry keys, the mnemonic
        /// code, the shop name and the sale time alongside the displayed columns.
        /// </summary>
        public string id_sp { get; set; } // 商品ID
        public string id_spfl { get; set; } // 分类ID
        public string zjm { get; set; } // 助记码
        public string mc_shop { get; set; } // 门店名称
        /// <summary>
        /// A DateTime here, whereas the detail report keeps its date as text.
        /// </summary>
        public DateTime rq_create { get; set; } // 销售时间
    }
}
