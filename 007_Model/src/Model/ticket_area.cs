namespace Model
{
    /// <summary>
    /// 布局：点单行区域
    /// </summary>
    public class ticket_area
    {
        /// <summary>
        /// 区域宽度
        /// </summary>
        public int width { get; set; } = 310;

        /// <summary>
        /// 点单行
        /// </summary>
        public ticket_area_items items { get; set; } = new ticket_area_items();
    }
}
