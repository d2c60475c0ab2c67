/*
 * Holds one hot-selling product row as plain settable properties: the shop, the shop product, the
 * user and date fields, and a sequence number.
 */
namespace Model
{
    /// <summary>
    /// 热销商品（tb_hotshopsp）
    /// </summary>
    public class Tb_Hotshopsp
    {
        public string id_shop { get; set; }

        /// <summary>
        /// 门店商品ID
        /// </summary>
        public string id_shopsp { get; set; }

        public string id { get; set; }

        public string rq { get; set; }

        public string id_user { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        public int xh { get; set; }
    }
}
