namespace Model.Enums
{
    /// <summary>
    /// 券的执行优惠类型（zhxylx），0 为未用券
    /// </summary>
    public enum SaleActivityMethod
    {
        /// <summary>
        /// 现金券
        /// </summary>
        XianJinQuan = 1,
        /// <summary>
        /// 积换券
        /// </summary>
        JiHuanJuan = 2,
        /// <summary>
        /// 抖音券
        /// </summary>
        DouyinCoupon = 3,
        /// <summary>
        /// 抖音团购券
        /// </summary>
        DouyinCouponTuan = 4
    }
}
