namespace Model
{
    /// <summary>
    /// 商品口味查询结果
    /// </summary>
    public class Tb_Taste_Query
    {
        /// <summary>
        /// 口味名称
        /// </summary>
        public string mc { get; set; }

        /// <summary>
        /// 加价
        /// </summary>
        public decimal price { get; set; }

        /// <summary>
        /// 口味组名称
        /// </summary>
        public string group_mc { get; set; }
    }
}
