namespace Model
{
    /// <summary>
    /// 套餐分组内的可选商品
    /// </summary>
    public class MealProductInfoVM
    {
        public string id { get; set; } // 门店商品ID
        public string id_sp { get; set; } // 商品ID
        public string id_xtsp { get; set; } // 系统商品ID
        public string mc { get; set; } // 名称
        public string gg { get; set; } // 规格
        public int sort_id { get; set; } // 排序
        public int flag_must { get; set; } // 必选
        public int flag_gq { get; set; } // 估清
        public decimal default_sl { get; set; } // 默认数量
        public bool isSelected { get; set; } // 已选中(界面)
        public string tastes { get; set; } // 所选口味(json)
    }
}
