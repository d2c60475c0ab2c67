namespace Model
{
    /// <summary>
    /// 支付接口返回
    /// </summary>
    public class PayResult
    {
        public string code { get; set; } // 10000 成功
        public string msg { get; set; } // 信息
        public string state { get; set; } // SUCCESS/FAIL
        public string trade_state { get; set; } // 交易状态 SUCCESS/PROCESSING/NEED_QUERY/FAIL
    }
}
