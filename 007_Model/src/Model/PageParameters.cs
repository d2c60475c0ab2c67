namespace Model
{
    /// <summary>
    /// 分页查询参数：select ShowField from Sql where 条件 order by OrderBy，第 PageIndex 页（从0起）
    /// </summary>
    public class PageParameters
    {
        public string ShowField { get; set; } // 查询列
        public string Sql { get; set; } // 表(含联查)
        public string OrderBy { get; set; } // 排序
        public int PageIndex { get; set; } // 页号(从0起)
        public int PageSize { get; set; } // 每页条数
    }
}
