namespace Model
{
    /// <summary>
    /// 交班表头(td_ls_jb_1)
    /// </summary>
    public class Td_Ls_Jb_1
    {
        public string id_shop { get; set; } // 门店ID
        public string id { get; set; } // 主键
        public string rq { get; set; } // 当班开始时间
        public string id_lszd { get; set; } // 终端ID
        public string id_user { get; set; } // 操作员ID
        public string rq_firstbill { get; set; } // 首单时间
        public string rq_lastbill { get; set; } // 末单时间
        public int bs_xs { get; set; } // 销售笔数
        public int bs_xsth { get; set; } // 退货笔数
        public decimal je_backup { get; set; } // 备用金
        public int flag_jb { get; set; } // 交班标记 0当班 1已交班
        public int bs_cz { get; set; } // 充值笔数
        public string rq_create { get; set; } // 交班时间
        public int bs_timecard { get; set; } // 次卡笔数
        public int yj_bs { get; set; } // 押金笔数
        public decimal yj_ss { get; set; } // 押金实收
        public decimal yj_dk { get; set; } // 押金抵扣
        public decimal yj_sy { get; set; } // 押金剩余
        public decimal sl_sum { get; set; } // 销售数量合计
    }
}
