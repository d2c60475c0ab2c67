/*
 * Holds one decimal jf_qm and a hyPayResult list; BatchConsume is null until set.
 */
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 会员储值卡合并支付返回（含积分）
    /// </summary>
    public class hyPay_Jf_Result
    {
        public decimal jf_qm { get; set; } // 期末积分
        public List<hyPayResult> BatchConsume { get; set; } // 各卡支付结果
    }
}
