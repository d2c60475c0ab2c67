using log4net;
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace EDI
{
    /// <summary>
    /// SQLite数据库操作（按文件路径连接）
    /// </summary>
    public class SQLiteHelper
    {
        private static ILog Log = LogManager.GetLogger("EDILOG");
        private readonly string _path;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="path">数据库文件路径（Windows写法的反斜杠在别的系统上换成本系统的分隔符）</param>
        public SQLiteHelper(string path)
        {
            _path = path.Replace('\\', Path.DirectorySeparatorChar);
        }

        /// <summary>
        /// 执行sql语句，返回影响的行数；出错返回-2
        /// </summary>
        public int ExecuteNonQuery(string commandText, params SQLiteParameter[] parameters)
        {
            // Each call uses its own connection and transaction, so separate calls are not atomic
            // together, but several statements in one text are. On error nothing is committed and
            // -2 is returned, which no row count can be.
            try
            {
                using (SQLiteConnection conn = GetConnection())
                {
                    using (SQLiteTransaction tran = conn.BeginTransaction())
                    {
                        using (SQLiteCommand cmd = new SQLiteCommand(commandText, conn, tran))
                        {
                            cmd.Parameters.AddRange(parameters);
                            int lines = cmd.ExecuteNonQuery();
                            tran.Commit();
                            return lines;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error("     执行SQL出错：" + commandText + " " + ex.Message);
                return -2;
            }
        }

        /// <summary>
        /// 执行sql语句，返回DataTable
        /// </summary>
        public DataTable ExecuteDataTable(string commandText, params SQLiteParameter[] parameters)
        {
            // Unlike ExecuteNonQuery, errors propagate to the caller.
            using (SQLiteConnection conn = GetConnection())
            {
                using (SQLiteCommand cmd = new SQLiteCommand(commandText, conn))
                {
                    cmd.Parameters.AddRange(parameters);
                    DataTable result = new DataTable();
                    new SQLiteDataAdapter(cmd).Fill(result);
                    return result;
                }
            }
        }

        /// <summary>
        /// 执行sql语句，返回第一行第一列
        /// </summary>
        public object ExecuteScalar(string commandText, params SQLiteParameter[] parameters)
        {
            using (SQLiteConnection conn = GetConnection())
            {
                using (SQLiteCommand cmd = new SQLiteCommand(commandText, conn))
                {
                    cmd.Parameters.AddRange(parameters);
                    // Null when there is no row, DBNull when the value is null.
                    return cmd.ExecuteScalar();
                }
            }
        }

        /// <summary>
        /// 把DataTable的行写入表（列名相同），返回写入的行数
        /// </summary>
        public int Insert(string tableName, DataTable table)
        {
            using (SQLiteConnection conn = GetConnection())
            {
                using (SQLiteTransaction tran = conn.BeginTransaction())
                {
                    string columns = string.Empty;
                    string values = string.Empty;
                    // Every DataTable column must exist in the target table.
                    for (int i = 0; i < table.Columns.Count; i++)
                    {
                        columns += (i > 0 ? "," : "") + "\"" + table.Columns[i].ColumnName.Replace("\"", "\"\"") + "\"";
                        values += (i > 0 ? "," : "") + "@p" + i;
                    }
                    // Columns id and rq give: insert into "td_ls_1" ("id","rq") values (@p0,@p1).
                    string sql = string.Format("insert into \"{0}\" ({1}) values ({2})", tableName.Replace("\"", "\"\""), columns, values);
                    int count = 0;
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn, tran))
                    {
                        foreach (DataRow row in table.Rows)
                        {
                            // One command for all rows; only parameter values change per row.
                            cmd.Parameters.Clear();
                            for (int i = 0; i < table.Columns.Count; i++)
                            {
                                cmd.Parameters.AddWithValue("@p" + i, row[i]);
                            }
                            count += cmd.ExecuteNonQuery();
                        }
                    }
                    // All rows commit together; an exception leaves the transaction uncommitted,
                    // so disposing it rolls every row back, and the exception propagates.
                    tran.Commit();
                    return count;
                }
            }
        }

        /// <summary>
        /// 获取数据库连接
        /// </summary>
        private SQLiteConnection GetConnection()
        {
            // With default settings a missing file is created as an empty database instead of
            // failing.
            SQLiteConnection conn = new SQLiteConnection("Data Source=" + _path + ";Initial Catalog=sqlite;");
            conn.Open();
            return conn;
        }
    }
}
