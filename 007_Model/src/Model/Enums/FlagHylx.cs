namespace Model.Enums
{
    /// <summary>
    /// 会员优惠类型（tb_hyfl.flag_yhlx）：1 折扣，2 会员价（dj_hy），3 会员价2（dj_hy2），4 会员价3（dj_hy3）
    /// </summary>
    public enum FlagHylx
    {
        Discount = 1,
        memberPrice = 2,
        memberPrice2 = 3,
        memberPrice3 = 4
    }
}
