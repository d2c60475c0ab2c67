/*
 * Picks the pricing strategy from hy_cx_select: "1" gives PriceHyNotPromote, "2" gives
 * PricePromoteNotHy, and "3" or any other value, including null, gives PriceHyOnPromote.
 */
namespace BLL
{
    /// <summary>
    /// 工厂
    /// </summary>
    public class PriceFactory : BaseBLL
    {
        public PriceBase Create()
        {
            string per = GetParamList("hy_cx_select");
            switch (per)
            {
                case "1":
                    return new PriceHyNotPromote();
                case "2":
                    return new PricePromoteNotHy();
                case "3":
                    return new PriceHyOnPromote();
                default:
                    //默认给价格低使用
                    return new PriceHyOnPromote();
            }
        }
    }
}
