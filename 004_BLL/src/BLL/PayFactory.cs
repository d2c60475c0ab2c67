/*
 * Maps a name to a payment handler: "payfactory" gives a new PayScan, and any other name gives
 * null.
 */
namespace BLL
{
    /// <summary>
    /// 支付工厂：按名称取支付方式（"payfactory" 为扫码支付，点餐界面搜索框扫付款码时用）
    /// </summary>
    public class PayFactory : BaseBLL
    {
        public PayScan Create(string name)
        {
            switch (name)
            {
                case "payfactory":
                    return new PayScan();
                default:
                    return null;
            }
        }
    }
}
