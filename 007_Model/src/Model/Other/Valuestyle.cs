namespace Model.Other
{
    /// <summary>
    /// 在线打印模板：文字样式
    /// </summary>
    public class Valuestyle
    {
        public string fontSize { get; set; } // 字号级别
        public string fontWeight { get; set; } // bold 加粗
        public string align { get; set; } // left/center/right
        public string fontFamily { get; set; } // 字体(标签模板)
    }
}
