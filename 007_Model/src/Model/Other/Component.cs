namespace Model.Other
{
    /// <summary>
    /// 在线打印模板：行内组件（文本、表格、logo）
    /// </summary>
    public class Component
    {
        public string type { get; set; } // 类型 text/gridShowChildren/logo
        public string label { get; set; } // 项目名
        public string user_label { get; set; } // 自定义名称
        public string value { get; set; } // 文本
        public string placeholder { get; set; } // 取值占位 #{字段}
        public bool isShow { get; set; } // 显示
        public bool ischeck { get; set; } // 勾选
        public int width { get; set; } // 宽度(百分比，0为整行)
        public Valuestyle valueStyle { get; set; } // 样式
        public Thead thead { get; set; } // 表头
        public Tbody tbody { get; set; } // 表体
    }
}
