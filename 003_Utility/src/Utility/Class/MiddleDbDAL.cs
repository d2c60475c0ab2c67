using System.Data;
using System.Data.SQLite;
using System.Linq;

namespace Utility
{
    /// <summary>
    /// 上传用的中间数据库（poslite.db 的副本）：把要上传的表数据写进去，再打包上传
    /// </summary>
    public class MiddleDbDAL
    {
        private readonly string _dbPath;

        /// <param name="dbPath">中间数据库文件路径</param>
        public MiddleDbDAL(string dbPath)
        {
            _dbPath = dbPath;
        }

        /// <summary>
        /// 执行 SQL，返回影响的行数（失败时为 0）
        /// </summary>
        public int ExecuteSQL(string sql)
        {
            return new SQLiteHelper(_dbPath).ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 把 DataTable 的全部行插入中间库的同名表（按列名对应），在一个事务里完成，返回插入的行数
        /// </summary>
        /// <param name="tableName">中间库的表名</param>
        /// <param name="table">数据</param>
        public int AddRange(string tableName, DataTable table)
        {
            string[] columns = table.Columns.Cast<DataColumn>().Select(c => c.ColumnName).ToArray();
            string sql = string.Format("insert into \"{0}\" ({1}) values ({2})",
                tableName.Replace("\"", "\"\""),
                string.Join(",", columns.Select(c => "\"" + c.Replace("\"", "\"\"") + "\"")),
                string.Join(",", columns.Select((c, i) => "@p" + i)));

            int count = 0;
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + _dbPath))
            {
                conn.Open();
                using (SQLiteTransaction tran = conn.BeginTransaction())
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn, tran))
                {
                    for (int i = 0; i < columns.Length; i++)
                    {
                        cmd.Parameters.Add(new SQLiteParameter("@p" + i));
                    }
                    foreach (DataRow row in table.Rows)
                    {
                        for (int i = 0; i < columns.Length; i++)
                        {
                            cmd.Parameters[i].Value = row[i];
                        }
                        count += cmd.ExecuteNonQuery();
                    }
                    tran.Commit();
                }
            }
            return count;
        }
    }
}
