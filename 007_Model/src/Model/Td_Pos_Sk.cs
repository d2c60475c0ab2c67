namespace Model
{
    /// <summary>
    /// POS单据收款(td_pos_sk)
    /// </summary>
    public class Td_Pos_Sk
    {
        #region 表字段
        public string id_shop { get; set; } // 门店ID
        public string id { get; set; } // 主键
        public string id_bill { get; set; } // 单据ID
        public int xh { get; set; } // 序号
        public string id_pay { get; set; } // 支付方式ID
        public decimal je { get; set; } // 金额
        public int flag_sk { get; set; } // 收款标记 1收款 2找零
        public string id_hy { get; set; } // 会员ID
        public string membercard { get; set; } // 会员卡号
        public decimal je_ye { get; set; } // 余额
        public string dh_pay { get; set; } // 支付单号
        public string id_yhq { get; set; } // 优惠券ID
        public string bm_yhq { get; set; } // 优惠券编码
        public string rq_create { get; set; } // 创建时间
        #endregion

        #region 非表字段
        public int? flag_type { get; set; } // 收款类别(TeSkType)
        public decimal zhje { get; set; }
        public int rec_ver { get; set; } // 重算版本
        #endregion
    }
}
