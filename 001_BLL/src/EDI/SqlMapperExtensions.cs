/*
 * Extension methods on SQLiteConnection. One runs a statement and returns its affected-row count;
 * the other wraps a caller's work in a transaction.
 */
using System;
using System.Data;
using System.Data.SQLite;

namespace EDI
{
    /// <summary>
    /// SQLite连接扩展：执行语句和使用事务
    /// </summary>
    public static class SqlMapperExtensions
    {
        public static int ExecuteNonQuery(this SQLiteConnection connection, string sql, IDbTransaction transaction = null)
        {
            using (SQLiteCommand cmd = new SQLiteCommand(connection))
            {
                cmd.CommandText = sql;
                var q = cmd.ExecuteNonQuery();
                return q;
            }
        }

        /// <summary>
        /// 使用事务
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="action"></param>
        /// <param name="isolation"></param>
        public static void ExecTransaction(this SQLiteConnection connection, Action<SQLiteConnection, IDbTransaction> action, IsolationLevel isolation = IsolationLevel.ReadCommitted)
        {
            // The connection must already be open. The action receives the connection and
            // transaction. If the action returns normally the transaction is committed; if it
            // throws, the transaction is rolled back and the exception is rethrown to the caller.
            var trans = connection.BeginTransaction(isolation);
            try
            {
                action(connection, trans);
                if (trans != null)
                {
                    trans.Commit();
                    trans = null;
                }
            }
            catch (Exception ex)
            {
                if (trans != null)
                {
                    trans.Rollback();
                    trans = null;
                }
                throw ex;
            }
        }
    }
}
