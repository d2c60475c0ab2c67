using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace Promote
{
    public class SqlHelper
    {
        private readonly string connectionString;
        public SqlHelper(string ConnectionString)
        {
            connectionString = ConnectionString;
        }

        public int ExecuteNonQuery(string sql, params SqlParameter[] parameters)
        {
            using (var conn = new SqlConnection(connectionString))
            {
                using (var cmd = conn.CreateCommand())
                {
                    // The connection is opened inside the using blocks so it is disposed even if
                    // the command throws.
                    conn.Open();
                    cmd.CommandText = sql;
                    cmd.Parameters.AddRange(parameters);
                    // No transaction is used. The return value is the affected row count, or -1
                    // for statements that report none.
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        public object ExecuteScalar(string sql, params SqlParameter[] parameters)
        {
            using (var conn = new SqlConnection(connectionString))
            {
                using (var cmd = conn.CreateCommand())
                {
                    conn.Open();
                    cmd.CommandText = sql;
                    cmd.Parameters.AddRange(parameters);
                    return cmd.ExecuteScalar();
                }
            }
        }

        public IList<T> ExecuteList<T>(string sql, params SqlParameter[] parameters)
        {
            // The adapter creates its own connection from the string and opens and closes it
            // around Fill.
            using (var adapter = new SqlDataAdapter(sql, connectionString))
            {
                var table = new DataTable();
                // Parameters must be added to the select command before Fill executes it.
                adapter.SelectCommand.Parameters.AddRange(parameters);
                adapter.Fill(table);

                var list = new List<T>();
                foreach (DataRow dataRow in table.Rows)
                {
                    // Rows map to T by column name. See ReflectUtil.Build.
                    var instance = ReflectUtil.Build<T>(table.Columns, dataRow);
                    list.Add(instance);
                }
                return list;
            }
        }
    }
}
