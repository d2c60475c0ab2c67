namespace Model
{
    /// <summary>
    /// 收银界面自定义布局（CustomLayout\layout.json）
    /// 没有布局文件时用 new Jsontemplate() 的默认布局
    /// </summary>
    public class Jsontemplate
    {
        /// <summary>
        /// 点单行区域
        /// </summary>
        public ticket_area ticket_Area { get; set; } = new ticket_area();

        /// <summary>
        /// 菜品按钮区域
        /// </summary>
        public goods_area goods_Area { get; set; } = new goods_area();
    }
}
