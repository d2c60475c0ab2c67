/*
 * Holds the delivery block of a takeaway receipt. Every field, the arrival time included, is a
 * plain string, so any formatting is done before values are assigned.
 */
namespace Model
{
    /// <summary>
    /// 外卖单打印：配送信息（PrintViewModelV2.vmDelivery）
    /// </summary>
    public class DeliveryViewModel
    {
        public string DeliveryInfo { get; set; } // 配送信息
        public string PickupWayDesc { get; set; } // 取餐方式
        public string PickupCode { get; set; } // 取餐码
        public string DeliveryCode { get; set; } // 配送码
        public string OrderSendMoneyDesc { get; set; } // 配送费说明
        public string ArrivedTime { get; set; } // 送达时间
        public string TelephoneUser { get; set; } // 顾客电话
        public string HandlePOIPhone { get; set; } // 商家电话
        public string HandlePOIAddress { get; set; } // 商家地址
    }
}
