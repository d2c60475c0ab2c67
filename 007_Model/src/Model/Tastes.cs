using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 口味与加料（Line.taste 的 json）
    /// </summary>
    public class Tastes
    {
        public List<Taste> kw { get; set; } = new List<Taste>(); // 口味
        public List<Taste> jl { get; set; } = new List<Taste>(); // 加料
    }
}
