/*
 * Holds the dish-button layout: grid counts and spacing, plus three per-item settings that each
 * start with their own font size.
 */
namespace Model
{
    /// <summary>
    /// 布局：菜品按钮及其中各项（属性名即设置界面中控件名）
    /// 各项 x、y、width 都为0时按本机设置（列数、行数、字号）排布
    /// </summary>
    public class goods_area_items
    {
        public int column_count { get; set; } // 列数
        public int row_count { get; set; } // 行数
        public int frame_spacing { get; set; } // 间距

        /// <summary>
        /// The initialisers set font sizes of 12, 16 and 14 for picture, name and price, replacing
        /// the list's default of 14 for the first two.
        /// </summary>
        public goods_area_items_list goods_pic { get; set; } = new goods_area_items_list { font_size = 12 }; // 图片
        public goods_area_items_list goods_mc { get; set; } = new goods_area_items_list { font_size = 16 }; // 菜品名称
        public goods_area_items_list goods_dj { get; set; } = new goods_area_items_list { font_size = 14 }; // 单价
    }
}
