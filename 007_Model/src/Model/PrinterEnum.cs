namespace Model
{
    /// <summary>
    /// 厨打打印机的打印方式（ts_print_config.printtype）：1 菜品分单打印，2 总单打印，3 一菜一单
    /// </summary>
    public enum PrinterEnum
    {
        /// <summary>
        /// 菜品分单打印的小票打印机（按桌台区域出单）
        /// </summary>
        小票打印机 = 1,
        /// <summary>
        /// 一菜一单（按指定菜品出单）
        /// </summary>
        厨房外卖打印机 = 3
    }
}
