namespace Model
{
    /// <summary>
    /// 数据字典（tb_sjzd）
    /// </summary>
    public class Tb_Sjzd
    {
        public string mc { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        public int sortid { get; set; }
    }
}
