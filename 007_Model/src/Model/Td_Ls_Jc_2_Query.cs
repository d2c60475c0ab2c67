namespace Model
{
    /// <summary>
    /// 寄存取货明细
    /// </summary>
    public class Td_Ls_Jc_2_Query
    {
        public string id_shopsp { get; set; } // 门店商品ID
        public string id_kcsp { get; set; } // 库存商品ID
        public string id_sp { get; set; } // 商品ID
        public decimal zhl { get; set; } // 转换率
        public decimal sl { get; set; } // 取货数量
        public decimal sl_total { get; set; }
        public string barcode { get; set; } // 条码
        public string dw { get; set; } // 单位
        public string gg { get; set; } // 规格
        public decimal dj_jh { get; set; } // 进价
        public decimal dj_ls { get; set; } // 零售价
        public string shopspName { get; set; } // 商品名称
        public string bz { get; set; } // 备注
    }
}
