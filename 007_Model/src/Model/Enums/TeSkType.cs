namespace Model.Enums
{
    /// <summary>
    /// 收款记录的支付类型（td_pos_sk.flag_type，同 tb_pay.flag_type）
    /// </summary>
    public enum TeSkType
    {
        /// <summary>
        /// 券
        /// </summary>
        QuanYou = 6,
        /// <summary>
        /// 押金（预收款）
        /// </summary>
        Ysk = 105
    }
}
