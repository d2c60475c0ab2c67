using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 分页结果，Data 为 List&lt;T&gt;（与 PageNavigate.Data 是同一份数据）
    /// </summary>
    public class PageNavigate<T> : PageNavigate
    {
        public new List<T> Data
        {
            get { return base.Data as List<T>; }
            set { base.Data = value; }
        }
    }
}
