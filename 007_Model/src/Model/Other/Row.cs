namespace Model.Other
{
    /// <summary>
    /// 在线打印模板：一行
    /// </summary>
    public class Row
    {
        public int blankNumber { get; set; } // 行前空白
        public bool showLine { get; set; } // 行后分割线
        public Component[] components { get; set; } // 行内组件
    }
}
