namespace Model
{
    /// <summary>
    /// 支付结果查询接口返回
    /// </summary>
    public class PayResultQuery
    {
        public string code { get; set; } // 10000 成功
        public string msg { get; set; } // 信息
        public string state { get; set; } // SUCCESS/FAIL
        public string trade_state { get; set; } // 交易状态 SUCCESS/PROCESSING/NEED_QUERY/FAIL
        public string transaction_id { get; set; } // 支付流水号
    }
}
