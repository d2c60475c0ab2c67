namespace Model
{
    /// <summary>
    /// 分页结果（界面用）
    /// </summary>
    public class PageNavigate
    {
        public bool Success { get; set; } // 是否成功
        public object Data { get; set; } // 当前页数据
        public int PageCount { get; set; } // 总页数
    }
}
