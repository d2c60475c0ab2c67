namespace Model.Other
{
    /// <summary>
    /// 在线打印模板：表头列
    /// </summary>
    public class Columnset
    {
        public string value { get; set; } // 文本
        public string placeholder { get; set; } // 取值占位
        public string width { get; set; } // 宽度(占比)
        public bool isShow { get; set; } // 显示
        public Valuestyle valueStyle { get; set; } // 样式
    }
}
