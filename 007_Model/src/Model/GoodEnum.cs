namespace Model
{
    /// <summary>
    /// 商品相关枚举的容器（004_BLL/src/BLL/Printer/PrinterOnlineBLL.Checkout.cs 以 using static 引入）。
    /// 那里用到的 Flag_TypeEnum 是 Model 下的独立枚举，这里没有调用方用到的成员
    /// </summary>
    public static class GoodEnum
    {
    }
}
