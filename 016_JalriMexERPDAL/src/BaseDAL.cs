/*
 * Reads and writes the local SQLite main database under the application's Data folder. Each method
 * opens its own connection through GetConnection, makes one call on it to a connection extension
 * method, and disposes the connection when the using block ends, so no connection outlives a
 * single call. Every call except GetItem passes the shared 180-second command timeout. Execute
 * sends its write through ExecTransaction, while Insert and Update run on a plain connection with
 * no explicit transaction.
 */
using Dapper;
using JalriMex.ERP.IDAL;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace JalriMex.ERP.DAL
{
    /// <summary>
    /// 本地数据库（Data\dbMain.db）访问基类
    /// </summary>
    public class BaseDAL : IBaseDAL
    {
        private readonly int _commandTimeout = 180; //s,,, 3 分钟

        /// <summary>
        /// 主库路径
        /// </summary>
        public static readonly string DBMain = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "dbMain.db");

        /// <summary>
        /// 返回已打开的连接，由调用方释放
        /// </summary>
        public IDbConnection GetConnection()
        {
            // This check comes first because System.Data.SQLite creates an empty database when
            // asked to open a path that does not exist, and the missing file would then show up
            // only later, as query errors on absent tables.
            if (!File.Exists(DBMain)) throw new Exception("未找到数据库");
            IDbConnection _conn = new System.Data.SQLite.SQLiteConnection("Data Source=" + DBMain + ";");
            try { _conn.Open(); } catch { throw new Exception("无法打开数据库"); }
            return _conn;
        }

        public T GetItem<T>(object param)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.QueryModel<T>(param);
            }
        }

        public IEnumerable<TResult> QueryList<TResult>(object param = null)
        {
            using (IDbConnection conn = GetConnection())
            {
                // The connection is disposed as soon as this method returns, so the sequence
                // handed back must already hold its rows rather than read them lazily.
                return conn.QueryList<TResult>(param, commandTimeout: _commandTimeout);
            }
        }

        public IEnumerable<TResult> QueryList<TResult>(string sql, object param)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.QueryList<TResult>(sql, param, commandTimeout: _commandTimeout);
            }
        }

        public DataTable GetDataTable(string sql)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.GetDataTable(sql, commandTimeout: _commandTimeout);
            }
        }

        /// <summary>
        /// Dapper's ExecuteScalar gives the first column of the first row. It returns null when no
        /// row comes back and DBNull.Value for a SQL NULL, so callers must check for both before
        /// casting.
        /// </summary>
        public object Get(string sql, object param = null)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.ExecuteScalar(sql, param, commandTimeout: _commandTimeout);
            }
        }

        /// <summary>
        /// 在事务中执行，出错回滚并返回 0
        /// </summary>
        public int Execute(string sql, object param = null)
        {
            int res = 0;
            try
            {
                ExecTransaction((conn, tran) =>
                {
                    // Dapper returns the number of affected rows: an UPDATE that matches 3 rows
                    // sets res to 3. When param is a list of 5 objects, the statement runs 5 times
                    // and the counts are summed.
                    res = conn.Execute(sql, param, tran, _commandTimeout);
                });
            }
            catch (Exception) { }
            return res;
        }

        public int Insert<TModel>(TModel model) where TModel : class
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.Insert(model, commandTimeout: _commandTimeout);
            }
        }

        public bool Update<TModel>(TModel model) where TModel : class
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.Update(model, commandTimeout: _commandTimeout);
            }
        }

        /// <summary>
        /// 每次调用打开自己的连接，连接和事务只在 action 内有效
        /// </summary>
        public void ExecTransaction(Action<IDbConnection, IDbTransaction> action, IsolationLevel isolation = IsolationLevel.ReadCommitted)
        {
            using (IDbConnection conn = GetConnection())
            {
                conn.ExecTransaction(action, isolation);
            }
        }
    }
}
