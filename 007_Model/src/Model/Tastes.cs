using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 口味与加料（Line.taste 的 json）
    /// </summary>
    public class Tastes
    {
        public List<Taste> kw { get; set; } // 口味
        public List<Taste> jl { get; set; } // 加料
    }
}
