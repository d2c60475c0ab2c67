namespace Model
{
    /// <summary>
    /// 接口返回的分页数据（Data 为当页记录的 JSON，由调用方再反序列化）
    /// </summary>
    public class PageData
    {
        /// <summary>
        /// 当页记录
        /// </summary>
        public object Data { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public int PageCount { get; set; }

        /// <summary>
        /// 总记录数
        /// </summary>
        public long TotalCount { get; set; }
    }
}
