namespace Model
{
    /// <summary>
    /// 布局：菜品按钮中的一项
    /// </summary>
    public class goods_area_items_list
    {
        public int x { get; set; } // 位置X
        public int y { get; set; } // 位置Y
        public int width { get; set; } // 宽
        public int height { get; set; } // 高
        public string font { get; set; } = "微软雅黑"; // 字体
        public float font_size { get; set; } = 14; // 字号(像素)
        public string font_color { get; set; } = "#333333"; // 字体颜色
        public string visible { get; set; } = "1"; // 显示 1是 0否
    }
}
