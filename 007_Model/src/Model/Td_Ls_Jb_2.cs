namespace Model
{
    /// <summary>
    /// 交班收款明细(td_ls_jb_2)
    /// </summary>
    public class Td_Ls_Jb_2
    {
        public string id_shop { get; set; } // 门店ID
        public string id { get; set; } // 主键
        public string id_bill { get; set; } // 交班单ID
        public int xh { get; set; } // 序号
        public int bs { get; set; } // 笔数
        public decimal je { get; set; } // 金额
        public string id_pay { get; set; } // 支付方式ID
        public int flag_type { get; set; } // 类别 1销售 3充值 5押金 6会员挂账
        public string rq_create { get; set; } // 创建时间
    }
}
