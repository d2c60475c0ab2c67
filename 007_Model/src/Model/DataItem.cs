using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 桌台订单（GetPosLsListByXchf 返回的 TableOrderData.data 的一项）：
    /// 单头与已上传零售单头（td_ls_1c）同列，另带单体与收款
    /// </summary>
    public class DataItem : Td_Ls_1c
    {
        /// <summary>
        /// 单体
        /// </summary>
        public List<Td_Ls_2c> body { get; set; }

        /// <summary>
        /// 收款
        /// </summary>
        public List<Td_Ls_Skc> sks { get; set; }
    }
}
