namespace Model
{
    /// <summary>
    /// 促销单查询结果（tb_promote 左连 tb_shopsp）
    /// </summary>
    public class Tb_Promote_Query : Tb_Promote
    {
        /// <summary>
        /// 商品名称
        /// </summary>
        public string mc_sp { get; set; }

        /// <summary>
        /// 规格
        /// </summary>
        public string gg { get; set; }

        /// <summary>
        /// 助记码
        /// </summary>
        public string zjm { get; set; }
    }
}
