namespace Model
{
    /// <summary>
    /// 交班：按支付方式汇总的收款
    /// </summary>
    public class LsjbBody
    {
        public int xh { get; set; } // 汇总分组
        public string id_pay { get; set; } // 支付方式ID
        public int flag_type { get; set; } // 支付方式类型
        public int bs { get; set; } // 笔数
        public decimal je { get; set; } // 金额
        public decimal je_xj { get; set; } // 现金 1
        public decimal je_yhk { get; set; } // 银行卡 2
        public decimal je_czk { get; set; } // 储值卡 3
        public decimal je_zfb { get; set; } // 支付宝 4
        public decimal je_wx { get; set; } // 微信 5
        public decimal je_jfdx { get; set; } // 积分抵现 7
        public decimal je_ysf { get; set; } // 云闪付 10
        public decimal je_dycoupon { get; set; } // 抖音券 44
        public decimal je_qt { get; set; } // 其他 99
        public decimal je_qt2 { get; set; } // 其他2 100
        public decimal je_qt3 { get; set; } // 其他3 101
        public decimal je_qt4 { get; set; } // 其他4 102
        public decimal je_qt5 { get; set; } // 其他5 103
        public decimal je_qt6 { get; set; } // 其他6 104
        public decimal je_yj { get; set; } // 押金 105
        public decimal je_hygz { get; set; } // 会员挂账 106
    }
}
