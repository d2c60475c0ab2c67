namespace Model
{
    /// <summary>
    /// 数据库表（sqlite_master.name）
    /// </summary>
    public class TableEntity
    {
        public string name { get; set; } // 表名
    }
}
