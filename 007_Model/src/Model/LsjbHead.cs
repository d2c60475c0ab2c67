namespace Model
{
    /// <summary>
    /// 交班汇总
    /// </summary>
    public class LsjbHead
    {
        public string rq { get; set; } // 上班时间
        public string mc_user { get; set; } // 收银员
        public decimal je_ys { get; set; } // 营业额
        public decimal je_ss { get; set; } // 实收(含退货)
        public decimal je_th { get; set; } // 退货金额
        public int sl_ys { get; set; } // 销售单数
        public int sl_th { get; set; } // 退货单数
        public decimal je_xj_sk { get; set; } // 现金收款
        public decimal je_xj_total { get; set; } // 现金合计
        public decimal je_byj { get; set; } // 备用金
        public decimal je_cl { get; set; } // 存留
    }
}
