namespace Model
{
    /// <summary>
    /// 语言包编辑列表的一行
    /// </summary>
    public class Lang_Query
    {
        public int xh { get; set; } // 行号
        public string key { get; set; } // 原文本
        public string value { get; set; } // 译文
    }
}
