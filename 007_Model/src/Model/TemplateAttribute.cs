namespace Model
{
    /// <summary>
    /// 打印模板中的一项（Ts_Print_Template.Attribute 的 json 元素）
    /// </summary>
    public class TemplateAttribute
    {
        public string Name { get; set; } // 项目名
        public string Field { get; set; } // 绑定字段
        public string Text { get; set; } // 文本
        public bool Enable { get; set; } // 启用
        public int DisplayOrder { get; set; } // 显示顺序
        public int RowNo { get; set; } // 行号
        public string FontFamily { get; set; } // 字体
        public int FontSize { get; set; } // 字号
        public bool Bold { get; set; } // 加粗
        public string StringAlignment { get; set; } // 对齐
        public int LocationX { get; set; } // 位置X(标签)
        public int LocationY { get; set; } // 位置Y(标签)
        public int Width { get; set; } // 宽
        public int Height { get; set; } // 高
    }
}
