namespace Model.Enums
{
    /// <summary>
    /// 桌台状态（tb_dinnertable_state.flag_state）：0 全部（查询条件），1 空闲，2 占用，3 待清台
    /// </summary>
    public enum FlagTableState
    {
        /// <summary>
        /// 全部（查询条件）
        /// </summary>
        All = 0,
        /// <summary>
        /// 空闲
        /// </summary>
        空闲 = 1,
        Leisure = 空闲,
        NormalIdle = 空闲,
        Normal = 空闲,
        /// <summary>
        /// 占用（有单据）
        /// </summary>
        Busy = 2,
        Used = Busy,
        /// <summary>
        /// 待清台
        /// </summary>
        NeedClear = 3,
        fled = NeedClear
    }
}
