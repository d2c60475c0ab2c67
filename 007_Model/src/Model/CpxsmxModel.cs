/*
 * Holds one line of the dish sales detail report. As in the summary model, each property with a
 * Property attribute defines a column by header, width and optional alignment. The attributed text
 * columns mc_type, mc_channel, mc_area, mc_table and mc_jbr have matching unattributed codes or
 * IDs in flag_type, flag_channel, id_area, id_table and id_jbr, so a row holds both the display
 * name and the key alongside it.
 */
using System.Windows.Forms;

namespace Model
{
    /// <summary>
    /// 报表：菜品销售明细
    /// </summary>
    public class CpxsmxModel
    {
        [Property("序号", 60, DataGridViewContentAlignment.MiddleCenter)]
        public object xh { get; set; } // 序号（int）；合计行由 FrmReport 写入“合计”
        /// <summary>
        /// The date is kept as a ready-formatted string.
        /// </summary>
        [Property("日期", 160)]
        public string rq { get; set; }
        [Property("单号", 200)]
        public string dh { get; set; }
        [Property("编码", 120)]
        public string bm { get; set; }
        [Property("名称", 160)]
        public string mc { get; set; }
        [Property("规格", 80)]
        public string gg { get; set; }
        [Property("分类", 100)]
        public string mc_spfl { get; set; }
        /// <summary>
        /// Nullable, so a line may carry no unit price.
        /// </summary>
        [Property("单价", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal? dj { get; set; }
        [Property("数量", 80, DataGridViewContentAlignment.MiddleRight)]
        public decimal sl { get; set; }
        [Property("金额", 100, DataGridViewContentAlignment.MiddleRight)]
        public decimal je { get; set; }
        [Property("优惠金额", 100, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_yh { get; set; }
        [Property("实收金额", 100, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_ss { get; set; }
        [Property("打包费", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_dabao_total { get; set; }
        [Property("退菜数量", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal sl_tuicai { get; set; }
        [Property("退菜金额", 100, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_tuicai { get; set; }
        [Property("销售类型", 90, DataGridViewContentAlignment.MiddleCenter)]
        public string mc_sale { get; set; }
        [Property("标记", 80, DataGridViewContentAlignment.MiddleCenter)]
        public string falg_tag { get; set; }
        [Property("就餐方式", 90, DataGridViewContentAlignment.MiddleCenter)]
        public string mc_type { get; set; }
        [Property("下单渠道", 100, DataGridViewContentAlignment.MiddleCenter)]
        public string mc_channel { get; set; }
        [Property("区域", 100)]
        public string mc_area { get; set; }
        [Property("桌台", 100)]
        public string mc_table { get; set; }
        [Property("牌号", 80)]
        public string paihao { get; set; }
        [Property("收银员", 100)]
        public string mc_jbr { get; set; }

        public string id_sp { get; set; } // 商品ID
        public string id_spfl { get; set; } // 分类ID
        public string zjm { get; set; } // 助记码
        public string id_shop { get; set; } // 门店ID
        /// <summary>
        /// These are the numeric codes for dining method and channel. Only the values named in the
        /// comments are given here, and the text shown in the report comes from mc_type and
        /// mc_channel.
        /// </summary>
        public int flag_type { get; set; } // 就餐方式 1堂食
        public int flag_channel { get; set; } // 下单渠道 1POS点餐
        public string id_area { get; set; } // 区域ID
        public string id_table { get; set; } // 桌台ID
        public string id_jbr { get; set; } // 收银员ID
    }
}
