/*
 * Opens a new SQLite connection for every call and disposes it before returning, so no connection
 * or transaction spans two calls. Writes run in a transaction that is committed or rolled back
 * within the same call. Reads return filled DataTables or objects mapped from rows.
 */
using Dapper;
using JalriMex.EDI.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;

namespace JalriMex.EDI.DAL
{
    public class SQLiteDAL
    {
        private readonly string _conn;

        public SQLiteDAL(string conn) {
            // The path is made absolute here, so a relative name is resolved against the current
            // directory at construction time.
            _conn = "Data Source=" + System.IO.Path.GetFullPath(conn) + ";Initial Catalog=sqlite;";
        }

        /// <summary>
        /// 执行SQL语句，返回影响的记录数
        /// </summary>
        /// <param name="sql">SQL语句</param>
        /// <returns>影响的记录数</returns>
        public int ExecuteNonQuery(string sql, params SQLiteParameter[] parameters) {
            // The whole SQL text runs in one transaction, so a multi-statement batch is either
            // fully committed or fully rolled back, and a failure returns -2. Errors while opening
            // the connection or starting the transaction occur outside the try and reach the
            // caller.
            int result = -2;
            using (SQLiteConnection conn = new SQLiteConnection(_conn)) {
                conn.Open();
                using (IDbTransaction tran = conn.BeginTransaction()) {
                    try {
                        using (SQLiteCommand cmd = new SQLiteCommand(conn)) {
                            cmd.CommandText = sql;
                            cmd.Parameters.AddRange(parameters);
                            result = cmd.ExecuteNonQuery();
                        }
                        tran.Commit();
                        return result;
                    } catch (Exception) {
                        tran.Rollback();
                        return result;
                    }
                }
            }
        }

        /// <summary>
        /// 执行一个查询语句，返回一个关联的DataTable
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <returns>查询结果</returns>
        public DataTable GetDataTable(string sql, params SQLiteParameter[] parameters) {
            // Exceptions are not caught here and reach the caller.
            using (SQLiteConnection conn = new SQLiteConnection(_conn)) {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn)) {
                    cmd.Parameters.AddRange(parameters);
                    SQLiteDataAdapter sda = new SQLiteDataAdapter(cmd);
                    DataTable dt = new DataTable();
                    sda.Fill(dt);
                    return dt;
                }
            }
        }

        /// <summary>
        /// 执行一个查询语句，返回对象列表，异常时返回null
        /// </summary>
        public IEnumerable<T> QueryList<T>(string sql, object param = null) {
            // Any failure yields null rather than an empty list, so callers must check for null.
            // The adapter opens and closes the connection itself, and each row is mapped to T by
            // ReflectUtil.Build from the column set.
            try {
                using (SQLiteConnection conn = new SQLiteConnection(_conn)) {
                    DataTable dt = new DataTable();
                    SQLiteDataAdapter sda = new SQLiteDataAdapter(sql, conn);
                    sda.Fill(dt);
                    List<T> list = new List<T>();
                    foreach (DataRow dr in dt.Rows) {
                        T model = ReflectUtil.Build<T>(dt.Columns, dr);
                        list.Add(model);
                    }
                    return list;
                }
            } catch (Exception) {
                return null;
            }
        }

        /// <summary>
        /// 执行一个查询语句，返回查询结果的第一行第一列，忽略其他行列。
        /// </summary>
        /// <param name="sql">查询语句</param>
        /// <returns>查询结果的第一行第一列</returns>
        public object ExecuteScalar(string sql, params SQLiteParameter[] parameters) {
            using (SQLiteConnection conn = new SQLiteConnection(_conn)) {
                conn.Open();
                using (SQLiteCommand cmd = new SQLiteCommand(sql, conn)) {
                    cmd.Parameters.AddRange(parameters);
                    // Returns null when the query yields no rows.
                    return cmd.ExecuteScalar();
                }
            }
        }

        /// <summary> 
        /// 在事务中执行Action 
        /// </summary> 
        public virtual void ExecTransaction(Action<SQLiteConnection, IDbTransaction> action, IsolationLevel isolation = IsolationLevel.ReadCommitted) {
            using (SQLiteConnection conn = new SQLiteConnection(_conn)) {
                conn.Open();
                // The connection stays open only while the action runs through the ExecTransaction
                // extension, then it is disposed.
                conn.ExecTransaction(action, isolation);
            }
        }
    }
}
