namespace Model
{
    /// <summary>
    /// 套餐明细查询行（tb_sp_tc_group、tb_sp_tc_detail、tb_shopsp 联查）
    /// </summary>
    public class MealItemInfoVM
    {
        public string group_id { get; set; } // 分组ID
        public string group_id_sp { get; set; } // 套餐商品ID
        public string group_mc { get; set; } // 分组名称
        public int flag_type { get; set; } // 分组类型
        public int select_1 { get; set; } // 可选数量下限
        public int select_2 { get; set; } // 可选数量上限
        public int flag_must { get; set; } // 必选
        public int flag_choose_xt { get; set; } // 可重复选择
        public int sort_id { get; set; } // 分组排序
        public string product_id_sp { get; set; } // 商品ID
        public string productName { get; set; } // 商品名称
        public string product_gg { get; set; } // 商品规格
        public int product_sort_id { get; set; } // 商品排序
        public decimal sl { get; set; } // 默认数量
        public string id_xtsp { get; set; } // 系统商品ID
        public string product_id { get; set; } // 门店商品ID
        public int flag_gq { get; set; } // 估清
    }
}
