namespace Model
{
    /// <summary>
    /// 第三方会员（支付时传给支付接口）
    /// </summary>
    public class ThirdPartyHy
    {
        /// <summary>
        /// Holds the member code, not a table row key.
        /// </summary>
        public string id { get; set; } // 会员编码
        public string alipayUid { get; set; } // 支付宝用户ID
    }
}
