using System.Drawing;

namespace Model
{
    /// <summary>
    /// 会员寄存商品(后台返回)
    /// </summary>
    public class Td_Ls_Jc_Zb_Query
    {
        public string id_shopsp { get; set; } // 门店商品ID
        public string id_kcsp { get; set; } // 库存商品ID
        public string mc { get; set; } // 商品名称
        public string barcode { get; set; } // 条码
        public string gg { get; set; } // 规格
        public string dw { get; set; } // 单位
        public string bz { get; set; } // 备注
        public decimal sl_in { get; set; } // 寄存数量
        public decimal sl_qh { get; set; } // 取货数量
        public decimal sl_qm { get; set; } // 剩余数量
        public bool select_check { get; set; } // 选中
        public Image flag_select_checkImg { get; set; } // 选中图标
    }
}
