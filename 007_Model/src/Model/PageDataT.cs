using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 本地分页查询结果
    /// </summary>
    public class PageData<T>
    {
        public List<T> Data { get; set; } // 当前页数据
        public int PageCount { get; set; } // 总页数
    }
}
