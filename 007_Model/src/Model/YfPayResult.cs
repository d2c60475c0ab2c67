namespace Model
{
    /// <summary>
    /// 云付退款接口返回
    /// </summary>
    public class YfPayResult
    {
        public string code { get; set; } // SUCCESS/PROCESSING/FAIL
        public string o_trade_no { get; set; } // 原交易单号
        public string refund_no { get; set; } // 退款单号
    }
}
