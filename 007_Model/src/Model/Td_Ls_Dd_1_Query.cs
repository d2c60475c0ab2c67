using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 网上订单(后台返回，含明细与收款)
    /// </summary>
    public class Td_Ls_Dd_1_Query : Td_Ls_Dd_1
    {
        public List<Td_Ls_Dd_2> body { get; set; } // 明细
        public List<Td_Ls_Sk> sk { get; set; } // 收款
        public string flag_procstate { get; set; } // 处理状态 0未接单 50已接单
        public string mc_table { get; set; } // 桌台名称
        public decimal? je_coupon { get; set; } // 优惠券金额
        public decimal je_yh_cx_mxtotal { get; set; } // 明细促销优惠合计
        public decimal real_pay_je { get; set; } // 实付金额
    }
}
