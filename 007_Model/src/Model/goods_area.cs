namespace Model
{
    /// <summary>
    /// 布局：菜品按钮区域
    /// </summary>
    public class goods_area
    {
        /// <summary>
        /// 菜品按钮
        /// </summary>
        public goods_area_items items { get; set; } = new goods_area_items();
    }
}
