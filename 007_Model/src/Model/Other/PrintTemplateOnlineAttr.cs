namespace Model.Other
{
    /// <summary>
    /// 在线打印模板的一个模块（Ts_Print_Template.Attribute 的 json 元素）
    /// </summary>
    public class PrintTemplateOnlineAttr
    {
        public int moduleId { get; set; } // 模块 2外卖订单
        public Row[] rows { get; set; } // 行
    }
}
