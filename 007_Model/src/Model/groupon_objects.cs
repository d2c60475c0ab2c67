namespace Model
{
    /// <summary>
    /// 抖音团购券套餐中的一个商品
    /// </summary>
    public class groupon_objects
    {
        public string group_name { get; set; } // 分组名称
        public decimal total_count { get; set; } // 分组商品数
        public decimal option_count { get; set; } // 分组可选数
        public string flag_allow_repeated_item { get; set; } // 可复选 1是
        public string id_sp { get; set; } // 绑定的商品ID
        public string mc_sp { get; set; } // 商品名称
        public string dw_sp { get; set; } // 商品单位(界面)
        public decimal price { get; set; } // 单价
        public decimal sl_count { get; set; } // 每份数量
        public decimal sl { get; set; } // 已选数量(界面)
    }
}
