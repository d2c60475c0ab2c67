using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 桌台线上订单查询返回
    /// </summary>
    public class TableOrderData
    {
        public List<DataItem> data { get; set; } // 订单
    }
}
