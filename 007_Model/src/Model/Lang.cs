namespace Model
{
    /// <summary>
    /// 语言包的一条翻译
    /// </summary>
    public class Lang
    {
        public string key { get; set; } // 原文本
        public string value { get; set; } // 译文
    }
}
