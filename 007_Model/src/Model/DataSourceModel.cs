namespace Model
{
    /// <summary>
    /// 打印模板设置界面的预览项
    /// </summary>
    public class DataSourceModel
    {
        public string name { get; set; } // 显示文本
        public string field { get; set; } // 对应模板字段
        public string data { get; set; } // 示例数据
        public int sort { get; set; } // 排序
        public float fontsize { get; set; } // 字号(0为默认)
        public bool bold { get; set; } // 加粗
        public int textalign { get; set; } // 对齐 0左 1中 2右
        public int width { get; set; } // 宽度(0为整行)
    }
}
