namespace Model
{
    /// <summary>
    /// 套餐内已选商品（Line.taocan 的 json 元素）
    /// </summary>
    public class MealItem
    {
        public string id_sp { get; set; } // 商品ID
        public string name { get; set; } // 名称
        public string gg { get; set; } // 规格
        public decimal sl { get; set; } // 数量(每份套餐)
        public Tastes taste { get; set; } // 口味/加料
    }
}
