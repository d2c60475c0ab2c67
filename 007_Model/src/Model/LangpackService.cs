/*
 * One page of language-pack rows; Data is null until assigned.
 */
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 语言包分页列表（LangGetPageList 返回）
    /// </summary>
    public class LangpackService
    {
        public List<Ts_Langpack> Data { get; set; }
    }
}
