/*
 * Values are the stored tb_pay.flag_type codes, so casting to or from int round-trips.
 */
namespace Model.Enums
{
    /// <summary>
    /// 扫码支付可用的收银方式类型（tb_pay.flag_type）
    /// </summary>
    public enum PayTypeEnum
    {
        银联刷卡 = 2,
        支付宝 = 4,
        微信支付 = 5,
        翼支付 = 9,
        云闪付 = 10,
        京东闪付 = 12,
        // 以下两种在代码中看不到后台编码，取不与已知编码重复的值
        好近 = 301,
        口碑 = 302
    }
}
