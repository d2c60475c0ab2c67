namespace Model
{
    /// <summary>
    /// 商品分类（tb_spfl）
    /// </summary>
    public class Tb_Spfl
    {
        public string id { get; set; }

        /// <summary>
        /// 上级分类
        /// </summary>
        public string id_father { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string mc { get; set; }

        /// <summary>
        /// 分类路径
        /// </summary>
        public string path { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        public int sort_id { get; set; }

        /// <summary>
        /// 是否厨打
        /// </summary>
        public int flag_kitchen { get; set; }
    }
}
