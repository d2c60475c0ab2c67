namespace Model
{
    /// <summary>
    /// 会员卡读卡器设置（本机设置 ts_local 中 card_*）
    /// </summary>
    public class CardParamModel
    {
        public string card_is_link { get; set; } // 启用读卡器 1是
        public string card_type { get; set; } // 读卡器型号
        public string card_cardtype { get; set; } // 卡类型
        public int card_port { get; set; } // 端口
        public int card_baud { get; set; } // 波特率
        public string card_pwd { get; set; } // 卡密码
        public string card_cardmodel { get; set; } // 读卡方式
        public string card_sqaddress { get; set; } // 扇区地址
        public string card_kuaiaddress { get; set; } // 块地址
        public string card_save { get; set; } // 存储内容
        public string card_endmustnum { get; set; } // 结束符
    }
}
