namespace Model
{
    /// <summary>
    /// 门店（tb_shop）
    /// </summary>
    public class Tb_Shop
    {
        public string id { get; set; }

        public string bm { get; set; }

        /// <summary>
        /// 门店名称
        /// </summary>
        public string mc { get; set; }

        /// <summary>
        /// 门店类型
        /// </summary>
        public int flag_type { get; set; }

        /// <summary>
        /// 初始化日期
        /// </summary>
        public string init_date { get; set; }

        /// <summary>
        /// 门店地址
        /// </summary>
        public string address { get; set; }
    }
}
