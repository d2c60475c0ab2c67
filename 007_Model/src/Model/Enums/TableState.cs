namespace Model.Enums
{
    /// <summary>
    /// 桌台状态（tb_dinnertable_state.flag_state）：1 空闲，2 占用，3 待清台
    /// </summary>
    public enum TableState
    {
        Free = 1,
        Busying = 2,
        Using = Busying,
        Cleaning = 3
    }
}
