namespace Model
{
    /// <summary>
    /// 列表控件的列定义
    /// </summary>
    public class LsTableLine
    {
        public string xh { get; set; } // 列序号
        public string key { get; set; } // 列标题
        public string val { get; set; } // 绑定字段
        public bool isshow { get; set; } // 显示
        public bool isedit { get; set; } // 可编辑
        public int width_rate { get; set; } // 宽度比例
        public int align { get; set; } // 对齐 0左 1中
    }
}
