namespace Model
{
    /// <summary>
    /// 桌台区域（tb_dinnerarea）
    /// </summary>
    public class Tb_Dinnerarea
    {
        public string id { get; set; }

        /// <summary>
        /// 区域名称
        /// </summary>
        public string mc { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        public int sort_id { get; set; }
    }
}
