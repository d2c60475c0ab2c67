namespace Model.Enums
{
    /// <summary>
    /// 语音播报内容（Hardware.AsyncCall），Hardware 按类型选 wav\ 下的语音文件
    /// </summary>
    public enum VoiceType
    {
        付款成功,
        货品扫描错误,
        应收金额,
        你应收金额,
        支付成功,
        支付失败,
        支付取消,
        扫码付款成功,
        扫码支付失败,
        商品不存在,
        商品删除,
        商品全删,
        未输入会员卡,
        未输入充值卡,
        充值卡不存在,
        充值卡余额不足,
        会员不存在,
        密码错误,
        退出二维码扫描,
        /// <summary>
        /// 新订单提醒
        /// </summary>
        NEW_ORDER,
        /// <summary>
        /// 收款中
        /// </summary>
        Paying
    }
}
