namespace Model.Enums
{
    /// <summary>
    /// 桌台状态变更的操作类型，同步桌台状态时作为 flag_type 传给后台（UpdateState）
    /// </summary>
    public enum FlagTableType
    {
        /// <summary>
        /// These values are sent as flag_type to UpdateState, so renumbering any member changes
        /// what the backend receives. None is what an unset field holds.
        /// </summary>
        None = 0,
        /// <summary>
        /// 开台
        /// </summary>
        Open = 1,
        /// <summary>
        /// 点单占用桌台
        /// </summary>
        UsedPos = 2,
        /// <summary>
        /// 释放桌台
        /// </summary>
        UNUsedPos = 3,
        /// <summary>
        /// 小程序下单
        /// </summary>
        Add = 4,
        /// <summary>
        /// 手工清台
        /// </summary>
        HandEmpty = 5,
        /// <summary>
        /// 并台
        /// </summary>
        TableTogether = 6,
        warehouse = 7,
        /// <summary>
        /// 平板点单上传后占用桌台
        /// </summary>
        PadOrderOccupy = 8,
        转台 = 9,
        切换状态 = 10,
        账单操作 = 11,
        解除台卡 = 12,
        解除手工 = 13
    }
}
