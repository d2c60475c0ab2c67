namespace Utility
{
    /// <summary>
    /// SQLite 数据库文件的执行助手：即 Promote.SQLiteHelper（按文件路径连接，语句可带参数），Utility 里用这个名字
    /// </summary>
    public class SQLiteHelper : Promote.SQLiteHelper
    {
        /// <param name="dbPath">数据库文件路径</param>
        public SQLiteHelper(string dbPath) : base(dbPath)
        {
        }
    }
}
