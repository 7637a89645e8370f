/*
 * Extension methods on SQLiteConnection. One runs a SQL text and returns the affected row count.
 * The other wraps a caller's action in a transaction that commits on success and rolls back and
 * rethrows on failure.
 */
using System;
using System.Data.Common;
using System.Data.SQLite;
using System.Data;


namespace JalriMex.EDI.DAL
{
    public static class SqlMapperExtensions
    {

        public static int ExecuteNonQuery(this SQLiteConnection connection, string sql, IDbTransaction transaction = null)
        {
            using (SQLiteCommand command = new SQLiteCommand(connection))
            {
                command.CommandText = sql;
                return command.ExecuteNonQuery();
            }
        }

        public static void ExecTransaction(this SQLiteConnection connection, Action<SQLiteConnection, IDbTransaction> action, IsolationLevel isolation = IsolationLevel.ReadCommitted)
        {
            // BeginTransaction needs an open connection. The isolation level defaults to
            // ReadCommitted, and the action receives the same connection together with the
            // transaction.
            var tran = (DbTransaction)connection.BeginTransaction(isolation);
            try
            {
                action(connection, tran);

                if (tran != null)
                {
                    tran.Commit();
                    tran = null;
                }
            }
            catch (Exception ex)
            {
                if (tran != null)
                {
                    tran.Rollback();
                    tran = null;
                }
                throw ex;
            }
        }
    }
}
