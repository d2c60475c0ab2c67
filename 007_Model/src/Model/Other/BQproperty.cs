namespace Model.Other
{
    /// <summary>
    /// 在线标签模板的一项（Ts_Print_Template.Attribute 的 json 元素）
    /// </summary>
    public class BQproperty
    {
        public string label { get; set; } // 项目名
        public string value { get; set; } // 文本
        public bool isShow { get; set; } // 显示
        public bool showLine { get; set; } // 下划线
        public float x { get; set; } // 位置X(毫米)
        public float y { get; set; } // 位置Y(毫米)
        public Valuestyle valuestyle { get; set; } // 样式
    }
}
