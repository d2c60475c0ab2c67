namespace Model
{
    /// <summary>
    /// 估清校验/扣减的商品项（sp_json）
    /// </summary>
    public class checkgq_entity
    {
        public string id { get; set; } // 门店商品ID
        public string id_sp { get; set; } // 商品ID
        public decimal sl { get; set; } // 数量
        public string taocan { get; set; } // 套餐明细(json)
    }
}
