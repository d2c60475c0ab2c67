using System;

namespace Model
{
    /// <summary>
    /// 网上订单接单记录(td_ls_dd_update)
    /// </summary>
    public class Td_Ls_Dd_Update
    {
        public string id { get; set; } // 主键
        public string id_bill { get; set; } // 订单ID
        /// <summary>
        /// DateTime here, while the bill tables keep rq_create as a string.
        /// </summary>
        public DateTime rq_create { get; set; } // 接单时间
    }
}
