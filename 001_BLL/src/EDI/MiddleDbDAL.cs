using System.Data;
using System.IO;

namespace EDI
{
    /// <summary>
    /// 中间数据库（上传用的poslite.db）
    /// </summary>
    public class MiddleDbDAL
    {
        private readonly SQLiteHelper helper;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="path">中间数据库文件，或它所在的目录</param>
        public MiddleDbDAL(string path)
        {
            // A directory gets poslite.db appended; any other path is used as the file itself,
            // e.g. ResendBLL passes Data\Temp and writes to Data\Temp\poslite.db.
            if (Directory.Exists(path))
            {
                path = Path.Combine(path, "poslite.db");
            }
            helper = new SQLiteHelper(path);
        }

        /// <summary>
        /// 执行SQL语句
        /// </summary>
        /// <param name="sql"></param>
        /// <returns>影响的行数</returns>
        public int ExecuteSQL(string sql)
        {
            return helper.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 把数据写入中间数据库的同名表
        /// </summary>
        /// <param name="table_name">表名</param>
        /// <param name="table">数据</param>
        /// <returns>写入的行数</returns>
        public int AddRange(string table_name, DataTable table)
        {
            // DataTable column names must exist in the target table; rows are inserted in one
            // transaction.
            return helper.Insert(table_name, table);
        }
    }
}
