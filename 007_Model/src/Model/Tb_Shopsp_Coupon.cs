/*
 * One goods line handed to coupon calculation: barcode, goods code and name, quantity, unit price,
 * line amount and paid amount, plus the goods id, its category path and a row number.
 */
namespace Model
{
    /// <summary>
    /// 优惠券计算用的商品明细
    /// </summary>
    public class Tb_Shopsp_Coupon
    {
        public string barcode { get; set; }

        public string bm_sp { get; set; }

        public decimal dj { get; set; }

        public decimal je { get; set; }

        public decimal je_pay { get; set; }

        public string mc_sp { get; set; }

        public decimal sl { get; set; }

        /// <summary>
        /// 商品ID
        /// </summary>
        public string sp { get; set; }

        /// <summary>
        /// 商品分类路径
        /// </summary>
        public string sp_type { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        public int xh { get; set; }
    }
}
