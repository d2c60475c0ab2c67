namespace Model
{
    /// <summary>
    /// 估清查询返回
    /// </summary>
    public class Sellout_result
    {
        public string id_sp { get; set; } // 商品ID
        public decimal sl { get; set; } // 估清数量
        public decimal sl_dd { get; set; } // 已点数量
        public decimal sl_dd_taocan { get; set; } // 套餐中已点数量
    }
}
