namespace Model.Enums
{
    /// <summary>
    /// 收银方式类型（tb_pay.flag_type）
    /// </summary>
    public enum WldPayType
    {
        /// <summary>
        /// 抖音券
        /// </summary>
        DouyinCoupon = 44
    }
}
