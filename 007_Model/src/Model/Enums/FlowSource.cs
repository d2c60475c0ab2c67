namespace Model.Enums
{
    /// <summary>
    /// 单据重算、用券的发起来源
    /// </summary>
    public enum FlowSource
    {
        /// <summary>
        /// 前台收银
        /// </summary>
        PosFront
    }
}
