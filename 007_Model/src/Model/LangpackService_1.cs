using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 一个语言包及其翻译条目（LangGet 返回）
    /// </summary>
    public class LangpackService_1
    {
        /// <summary>
        /// 语言包
        /// </summary>
        public Ts_Langpack lang { get; set; }

        /// <summary>
        /// 翻译条目
        /// </summary>
        public List<Lang> langItem { get; set; }
    }
}
