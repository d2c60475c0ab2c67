namespace Model
{
    /// <summary>
    /// 估清设置项
    /// </summary>
    public class Sellout
    {
        public string id_shopsp { get; set; } // 门店商品ID
        public string id_sp { get; set; } // 商品ID
        public string id_xtsp { get; set; } // 系统商品ID
        public decimal sl { get; set; } // 估清数量
    }
}
