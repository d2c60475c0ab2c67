/*
 * Holds the order-line layout: background colour, row height and six per-item settings, each
 * created with its own defaults so a new layout is complete.
 */
namespace Model
{
    /// <summary>
    /// 布局：点单行及其中各项（属性名即设置界面中控件名）
    /// </summary>
    public class ticket_area_items
    {
        public string background_color { get; set; } = "#FFFFFF"; // 行背景色
        public int height { get; set; } = 80; // 行高

        /// <summary>
        /// goods_name and bz are the only items given a starting width of 150 and height of 40. The
        /// others set only font size and, for old_sum, colour.
        /// </summary>
        public ticket_area_list goods_name { get; set; } = new ticket_area_list { width = 150, height = 40, font_size = 16 }; // 品名
        public ticket_area_list gg { get; set; } = new ticket_area_list { font_size = 14 }; // 规格
        public ticket_area_list quantity { get; set; } = new ticket_area_list { font_size = 14 }; // 数量
        public ticket_area_list dj { get; set; } = new ticket_area_list { font_size = 14 }; // 单价
        public ticket_area_list bz { get; set; } = new ticket_area_list { width = 150, height = 40, font_size = 12, font_color = "#FF6600" }; // 备注
        public ticket_area_list old_sum { get; set; } = new ticket_area_list { font_size = 12, font_color = "#797979" }; // 划线价
    }
}
