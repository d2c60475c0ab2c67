namespace Model.Enums
{
    /// <summary>
    /// 单据类型编码（bm_djlx）。
    /// LS010 零售单、LS020 退货单、LS090 反结账冲销单，与 SQL 和界面里比较的编码一致
    /// </summary>
    public static class FlagDjlx
    {
        /// <summary>
        /// 前台收银单（td_pos_1，上传后即零售单）
        /// </summary>
        public const string POS = "LS010";

        /// <summary>
        /// 零售单
        /// </summary>
        public const string 零售 = "LS010";

        /// <summary>
        /// 退货单
        /// </summary>
        public const string 退货 = "LS020";

        /// <summary>
        /// 反结账
        /// </summary>
        public const string 反结账 = "LS090";

        /// <summary>
        /// 平板点单上传的桌台单（td_pos_1t）
        /// </summary>
        public const string _0 = "0";

        /// <summary>
        /// 押金收款单
        /// </summary>
        public const string f_ye = "f_ye";

        /// <summary>
        /// 会员余额
        /// </summary>
        public const string hy_ye = "hy_ye";

        /// <summary>
        /// 团购券核销单
        /// </summary>
        public const string yw = "yw";
    }
}
