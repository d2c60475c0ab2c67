namespace Model
{
    /// <summary>
    /// 支付接口的商品明细
    /// </summary>
    public class PayGoods
    {
        public string goods_id { get; set; } // 商品编号
        public int quantity { get; set; } // 数量
        public int price { get; set; } // 金额(分)
    }
}
