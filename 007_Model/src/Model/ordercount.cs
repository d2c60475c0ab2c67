namespace Model
{
    /// <summary>
    /// 待处理线上订单数
    /// </summary>
    public class ordercount
    {
        public int count { get; set; } // 订单数
        public string time { get; set; } // 查询时间
        /// <summary>
        /// Both times stay as strings, and nothing here parses them.
        /// </summary>
        public string max_rq_create { get; set; } // 最新订单时间
    }
}
