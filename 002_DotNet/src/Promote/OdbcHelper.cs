using System;
using System.Data;
using System.Data.Odbc;
using System.Collections.Generic;

namespace Promote
{

    /// <summary>
    /// Every method opens and disposes its own connection. No connection or transaction is shared
    /// between calls.
    /// </summary>
    public class OdbcHelper
    {
        private readonly string connectionString = "Uid=dba;Pwd=PASSWORD_PLACEHOLDER;DSN=yunpos";
        public OdbcHelper()
        {
        }

        /// <summary>  
        /// 执行sql语句，返回影响的行数  
        /// </summary>  
        /// <param name="commandText">sql语句</param>  
        /// <returns></returns>  
        public int ExecuteNonQuery(string commandText)
        {
            using (OdbcConnection conn = new OdbcConnection(connectionString))
            {
                conn.Open();
                OdbcCommand cmd = new OdbcCommand(commandText, conn);
                // The command is run inside a transaction that is committed only after it
                // succeeds.
                OdbcTransaction tran = conn.BeginTransaction();
                cmd.Transaction = tran;
                int result = 0;
                try
                {
                    result = cmd.ExecuteNonQuery();
                    tran.Commit();
                }
                catch (Exception)
                {
                    // The transaction is rolled back and the original exception rethrown. The
                    // using block still disposes the connection.
                    tran.Rollback();
                    conn.Close();
                    throw;
                }
                return result;
            }
        }

        /// <summary>  
        /// 执行sql语句，返回datatable类型对象  
        /// </summary>  
        /// <param name="commandText">sql语句</param>  
        /// <returns></returns>  
        public DataTable ExecuteDataTable(string commandText)
        {
            using (OdbcConnection conn = new OdbcConnection(connectionString))
            {
                DataTable result = new DataTable();
                // Any failure in opening or filling returns the table as it stands, empty or
                // partly filled. Callers see no exception, so an error looks like no rows.
                try
                {
                    conn.Open();
                    OdbcDataAdapter adapter = new OdbcDataAdapter(commandText, conn);
                    adapter.Fill(result);
                }
                catch
                {
                    return result;
                }
                return result;
            }
        }

        /// <summary>  
        /// 执行sql语句，返回泛型集合  
        /// </summary>  
        /// <typeparam name="T"></typeparam>  
        /// <param name="commandText"></param>  
        /// <returns></returns>  
        public IList<T> ExecuteList<T>(string commandText)
        {
            using (OdbcConnection conn = new OdbcConnection(connectionString))
            {
                List<T> list = new List<T>();

                // Unlike ExecuteDataTable, failures here propagate to the caller.
                conn.Open();
                DataTable table = new DataTable();
                OdbcDataAdapter adapter = new OdbcDataAdapter(commandText, conn);
                adapter.Fill(table);

                foreach (DataRow dataRow in table.Rows)
                {
                    // Columns are mapped to properties of T by name. See ReflectUtil.Build.
                    T instance = ReflectUtil.Build<T>(table.Columns, dataRow);
                    list.Add(instance);
                }
                return list;
            }
        }

        /// <summary>  
        /// 执行sql语句，返回单个值  
        /// </summary>  
        /// <param name="commandText"></param>  
        /// <returns></returns>  
        public object ExecuteScalar(string commandText)
        {
            using (OdbcConnection conn = new OdbcConnection(connectionString))
            {
                conn.Open();
                OdbcCommand cmd = new OdbcCommand(commandText, conn);
                // This returns the first column of the first row. With no rows it returns null,
                // and with a SQL NULL it returns DBNull.Value.
                return cmd.ExecuteScalar();
            }
        }
    }
}
