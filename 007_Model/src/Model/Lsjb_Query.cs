/*
 * Gathers every part of a shift handover. Each section except jb_2 is created with the object, so
 * it can be filled without null checks.
 */
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 交班单（界面显示、打印交班单、保存交班记录）
    /// </summary>
    public class Lsjb_Query
    {
        public LsjbHead head { get; set; } = new LsjbHead(); // 交班汇总
        public LsjbBody body_ls { get; set; } = new LsjbBody(); // 零售收款
        public LsjbBody body_cz { get; set; } = new LsjbBody(); // 会员充值收款
        public LsjbyjBody body_yj { get; set; } = new LsjbyjBody(); // 押金收款
        public LsjbBody body_hygz { get; set; } = new LsjbBody(); // 寄存柜/会员挂账收款
        public Td_Ls_Jb_1 jb_1 { get; set; } = new Td_Ls_Jb_1(); // 交班记录(td_ls_jb_1)
        /// <summary>
        /// jb_2 starts null and must be assigned before it is enumerated.
        /// </summary>
        public List<Td_Ls_Jb_2> jb_2 { get; set; } // 交班支付明细(td_ls_jb_2)
    }
}
