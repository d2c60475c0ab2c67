namespace Model
{
    /// <summary>
    /// 外卖单打印：平台信息（PrintViewModelV2.vmPlatform）
    /// </summary>
    public class PlatformViewModel
    {
        public int Source { get; set; } // 来源 大于1为第三方配送
        public string PlatformName { get; set; } // 平台名称
        public string AreaName { get; set; } // 区域
        public string RestaurantName { get; set; } // 门店名称
        public string Ctime { get; set; } // 下单时间
        public bool isCancel { get; set; } // 已取消
        public string CancelReason { get; set; } // 取消原因
        public string CashDesc { get; set; } // 支付说明
        public string ShopOrderNo { get; set; } // 订单号
        public string PlatformOrderNo { get; set; } // 平台单号
        public string AppOrderNo { get; set; } // 第三方单号
        public string SendOrderNo { get; set; } // 配送平台单号
        public string Remark { get; set; } // 备注
    }
}
