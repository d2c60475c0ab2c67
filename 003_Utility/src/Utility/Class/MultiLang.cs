/*
 * Holds the texts that had no translation; LangUtil appends to this list under its lock.
 */
using System.Collections.Generic;

namespace Utility
{
    /// <summary>
    /// 多语言：本次运行中界面取过、语言包里还没有译文的文本（Messages 把它们补进语言包文件，待翻译）
    /// </summary>
    public class MultiLang
    {
        public List<Model.Lang> langs { get; set; } = new List<Model.Lang>();
    }
}
