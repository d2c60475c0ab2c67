namespace Model
{
    /// <summary>
    /// 零售单明细查询(td_ls_2 加表头字段)
    /// </summary>
    public class Td_Ls_2_Query : Td_Ls_2
    {
        public string rq { get; set; } // 营业日期(yyyy-MM-dd HH:mm:ss)
        public string dh { get; set; } // 单号
        public int flag_type { get; set; } // 就餐方式 1堂食 2外卖 3打包
        public int flag_channel { get; set; } // 下单渠道
        public string id_table { get; set; } // 桌台ID
        public string paihao { get; set; } // 牌号
        public string id_jbr { get; set; } // 经办人ID
        public decimal je_dabao_total { get; set; } // 打包费
    }
}
