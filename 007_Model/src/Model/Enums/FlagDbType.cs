namespace Model.Enums
{
    /// <summary>
    /// 数据库类型：DAL 打开哪个库由 DAL.BaseDAL 按此决定
    /// </summary>
    public enum FlagDbType
    {
        /// <summary>
        /// 主库 Data/yposmain.db
        /// </summary>
        Main = 0,
        /// <summary>
        /// 单据库 Data/yposbill.db
        /// </summary>
        Bills = 1,
        /// <summary>
        /// 临时库 Data/Temp/poslite.db
        /// </summary>
        Temp = 2,
        /// <summary>
        /// 演示库 Data/poslite.db
        /// </summary>
        Demo = 3,
        Sqlite = 4,
        SQLite = Sqlite,
        SqliteMenu = 5,
        Pos = 6,
        Ls = 7,
        SqlLocal = 8,
        sqlserver = 9,
        MySql = 10,
        LOCALDB = 11,
        TabletPos = 12,
        ONLINE = 13,
        OnNet = 14,
        ActiveSell = 15,
        system11 = 16,
        system31 = 17,
        XCASSISTDOWNLOAD = 18,
        XCASSISTUPLOAD = 19,
        Flag = 20,
        config = 21
    }
}
