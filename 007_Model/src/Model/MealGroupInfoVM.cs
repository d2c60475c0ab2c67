using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 套餐分组（tb_sp_tc_group）及组内可选商品
    /// </summary>
    public class MealGroupInfoVM
    {
        public string id { get; set; } // 分组ID
        public string id_sp { get; set; } // 套餐商品ID
        public string mc { get; set; } // 分组名称
        public int flag_type { get; set; } // 分组类型
        public int select_1 { get; set; } // 可选数量下限
        public int select_2 { get; set; } // 可选数量上限
        public int flag_choose_xt { get; set; } // 可重复选择
        public List<MealProductInfoVM> products { get; set; } // 组内商品
    }
}
