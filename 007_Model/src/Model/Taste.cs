using Newtonsoft.Json;

namespace Model
{
    /// <summary>
    /// 一项口味或加料
    /// </summary>
    public class Taste
    {
        public string type { get; set; } // 类别(如 免费加料)
        public string text { get; set; } // 名称
        public decimal sl { get; set; } // 数量
        public decimal je { get; set; } // 金额

        /// <summary>
        /// 名称（text 的另一叫法，不写入json）
        /// </summary>
        [JsonIgnore]
        public string name
        {
            get { return text; }
        }

        /// <summary>
        /// 名称全文（text 的另一叫法，不写入json）
        /// </summary>
        [JsonIgnore]
        public string textfull
        {
            get { return text; }
        }
    }
}
