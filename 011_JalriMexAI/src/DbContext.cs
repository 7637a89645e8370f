/*
 * Wraps SQLite access for the rest of the program. Each public method opens its own connection
 * through GetConnection from the static connStr, runs one piece of SQL or a batch insert, and
 * disposes the connection before returning. connStr must be set before any call, since every
 * connection is built from it. ExecuteNonQuery and BatchInsert run inside a transaction that is
 * rolled back on error before the exception is rethrown. Connection only tests whether a
 * connection can be opened and reports that in a BaseResult instead of throwing.
 */
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace JalriMex.AI
{
	/// <summary>
	/// 数据库操作上下文
	/// </summary>
	public class DbContext
	{
		/// <summary>
        /// 数据库连接
        /// </summary>
        private SQLiteConnection _conn;
        /// <summary>
        /// 日志
        /// <para>LogManager.GetLogger("SYSLOG")</para>
        /// </summary>
        public static log4net.ILog Log = log4net.LogManager.GetLogger("SYSLOG");


        /// <summary>
        /// 数据库类型
        /// </summary>
        public static Enums.DbType dbType { get; set; }

        /// <summary>
        /// 配置文件中连接字符串SQLITE数据库名称
        /// </summary>
        public static string connStr { get; set; }


        /// <summary>
        /// Measured in seconds, as ADO.NET command timeouts are, and applied only in
        /// ExecuteDataTable; QueryList passes its own 180 seconds.
        /// </summary>
        private readonly int _CommandTimeout = 600;

        /// <summary>
        /// 连接数据库
        /// </summary>
        /// <returns></returns>
        public BaseResult Connection()
        {
            BaseResult br = new BaseResult();
            try
            {
                // The connection is opened inside GetConnection and disposed at the end of this
                // block, so the check leaves nothing open; an open failure lands in the catch
                // below.
                using (SQLiteConnection conn = GetConnection())
                {
                    br.Success = conn != null && conn.State == ConnectionState.Open;
                }

            }
            catch (Exception ex)
            {
                // Success is not assigned on this path, so the result keeps whatever value
                // BaseResult starts with, plus this message; the exception text goes only to the
                // log.
                br.Message.Add("连接失败，请检查");
                Log.Error($@"DbContext=>Exception=>{ex.Message}");
            }
            return br;
        }
        /// <summary>
        /// 执行SQL语句 返回受影响行数(没有参数情况)
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <returns></returns>
        public int ExecuteNonQuery(string sql)
        {
            using (SQLiteConnection conn = GetConnection())
            {
                if (conn != null)
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(conn))
                    {
                        int rowcount = 0;
                        // The single statement runs inside a transaction, so its changes are
                        // committed only when the command finishes without error.
                        using (System.Data.Common.DbTransaction sqltran = conn.BeginTransaction())
                        {
                            try
                            {
                                cmd.CommandText = sql;
                                rowcount = cmd.ExecuteNonQuery();
                                sqltran.Commit();
                            }
                            catch (Exception E)
                            {
                                // Undoes any partial changes before the exception travels on to
                                // the caller; the row count is never returned in that case.
                                sqltran.Rollback();
                                throw E;
                            }
                        }
                        return rowcount;
                    }
                }

                return SqlMapperExtensions.Execute(conn, sql, null, false);
            }
        }

        /// <summary>
        /// 执行SQL语句 返回首行，首列(第一行第一列)值
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public object ExecuteScalar(string sql)
        {
            using (SQLiteConnection conn = GetConnection())
            {
                return SqlMapperExtensions.ExecuteScalar(conn, sql);
            }
        }

        /// <summary>
        /// 执行SQL语句 返回DataTable
        /// </summary>
        /// <param name="sql"></param>
        /// <returns></returns>
        public DataTable ExecuteDataTable(string sql)
        {
            using (SQLiteConnection conn = GetConnection())
            {
                if (conn != null)
                {
                    using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
                    {
                        // Ten minutes for long queries; the adapter loads the whole result into
                        // memory before the connection is disposed.
                        cmd.CommandTimeout = _CommandTimeout;
                        DataTable dt = new DataTable();
                        SQLiteDataAdapter adapter = new SQLiteDataAdapter(cmd);
                        adapter.Fill(dt);
                        return dt;
                    }
                }
                return SqlMapperExtensions.GetDataTable(conn, sql);

            }
        }

        /// <summary>
        /// 执行SQL语句 返回IEnumerable
        /// </summary>
        /// <typeparam name="TResult"></typeparam>
        /// <param name="sql"></param>
        /// <returns></returns>
        public IEnumerable<TResult> QueryList<TResult>(string sql)
        {
            using (SQLiteConnection conn = GetConnection())
            {
                return conn.QueryList<TResult>(sql, commandTimeout: 180);
            }
        }
        /// <summary>
        /// 批量插入，使用事务
        /// </summary>
        /// <typeparam name="TModel"></typeparam>
        /// <param name="model"></param>
        /// <returns></returns>
        public int BatchInsert<TModel>(IEnumerable<TModel> model)
            where TModel : class, new()
        {
            using (SQLiteConnection conn = GetConnection())
            {
                int rows = 0;
                // All rows from model are inserted under this one transaction, so an error
                // anywhere rolls back every row already written by this call.
                var trans = conn.BeginTransaction();
                try
                {
                    rows = conn.BatchInsert<TModel>(model, trans, 500, 180);
                    trans.Commit();
                }
                catch (Exception ex)
                {
                    trans.Rollback();
                    Log.Error($@"DbContext=>BatchInsert=>Exception=>{ex.Message}");
                    // A bare throw keeps the original stack trace after the error has been logged.
                    throw;
                }

                return rows;
            }
        }

        /// <summary>
        /// 连接对象
        /// </summary>
        /// <returns></returns>
        private SQLiteConnection GetConnection()
        {
            // A new connection is created on every call and stored in _conn, replacing the
            // previous reference; the caller's using block, not this field, owns and disposes it.
            _conn = new SQLiteConnection(connStr);
            if (_conn.State == ConnectionState.Closed)
            {
                try
                {
                    // Open failures propagate to the caller, which Connection turns into a failed
                    // BaseResult.
                    _conn.Open();
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
            return _conn;
        }

    }
}
