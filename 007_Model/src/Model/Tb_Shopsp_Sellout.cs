namespace Model
{
    /// <summary>
    /// 商品可点份数（tb_shopsp_sellout）
    /// </summary>
    public class Tb_Shopsp_Sellout
    {
        public string id { get; set; }

        public string id_xtsp { get; set; }

        /// <summary>
        /// 可点份数
        /// </summary>
        public decimal sl { get; set; }
    }
}
