/*
 * Wraps MySQL access for one connection string; every call opens its own connection and disposes
 * it before returning. ExecuteNonQuery runs a statement inside a transaction, ExecuteDataTable
 * fills a table, ExecuteScalar reads one long, and Connection tests whether the database is
 * reachable. AddRange and AddRangeTemp bulk-insert a DataTable's rows through Dapper into the
 * table named by its TableName. They send 150 rows per multi-row INSERT, commit each batch in its
 * own transaction, and report progress through a BackgroundWorker.
 */
using Dapper;
using MySql.Data.MySqlClient;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.ComponentModel;
namespace JalriMex.AI
{
    public class MySQLDAL
    {
        private string _conn { get; set; }
        public MySQLDAL(string conn)
        {
            _conn = conn;
        }

        /// <summary>
        /// Opens a throwaway connection. A failure to open is logged and yields false; otherwise
        /// the result is whether the connection's state is Open.
        /// </summary>
        public bool Connection
        {
            get
            {
                using (MySqlConnection conn = new MySqlConnection(_conn))
                {
                    try
                    {
                        conn.Open();
                    }
                    catch (Exception ex)
                    {
                        Log.Info("MySQLDAL=>Connection=>Exception：" + ex.Message);
                        return false;//没连接上到数据库
                    }
                    if (conn.State == ConnectionState.Open)
                    {
                        //连接上了数据库 返回true
                        return true;
                    }
                    else
                    {
                        //连接没上数据库 返回false
                        return false;
                    }
                }
            }
        }
        /// <summary>
        /// 增加、修改、删除
        /// </summary>
        public int ExecuteNonQuery(string commandText, params MySqlParameter[] parms)
        {
            // -2 remains the result when the command throws, so callers can tell a rolled-back
            // failure apart from zero affected rows. Exceptions while opening the connection are
            // not caught and propagate to the caller.
            int result = -2;
            using (MySqlConnection conn = new MySqlConnection(_conn))
            {
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                // The statement runs in a transaction that is committed only on success and rolled
                // back on any exception.
                using (var tran = conn.BeginTransaction())
                {
                    try
                    {
                        using (MySqlCommand cmd = new MySqlCommand(commandText, conn))
                        {
                            if (parms != null)
                            {
                                cmd.Parameters.AddRange(parms);
                            }
                            result = cmd.ExecuteNonQuery();
                        }
                        tran.Commit();
                    }
                    catch
                    {
                        tran.Rollback();
                        return result;
                    }
                }
            }
            return result;
        }



        /// <summary>
        /// 返回DataTable
        /// </summary>
        public DataTable ExecuteDataTable(string commandText, params MySqlParameter[] parms)
        {
            using (MySqlConnection conn = new MySqlConnection(_conn))
            {
                if (conn.State != System.Data.ConnectionState.Open)
                {
                    conn.Open();
                }
                using (MySqlCommand cmd = new MySqlCommand(commandText, conn))
                {
                    if (parms != null)
                    {
                        cmd.Parameters.AddRange(parms);
                    }
                    // Fill reads all result rows over the open connection. The DataTable keeps the
                    // data after the connection is disposed.
                    MySqlDataAdapter da = new MySqlDataAdapter(cmd);
                    DataTable dt = new DataTable();
                    da.Fill(dt);
                    return dt;
                }
            }
        }



        /// <summary>
        /// Returns an object of ExecuteScalar  返回一个数
        /// </summary>
        /// <param name="commandText">SQL text</param>
        /// <param name="parms">Parameters of SQL</param>
        public long ExecuteScalar(string commandText, params MySqlParameter[] parms)
        {
            using (MySqlConnection conn = new MySqlConnection(_conn))
            {
                using (MySqlCommand cmd = new MySqlCommand())
                {
                    conn.Open();
                    cmd.Connection = conn;
                    cmd.CommandText = commandText;
                    cmd.CommandType = CommandType.Text;
                    if (parms != null)
                    {
                        cmd.Parameters.AddRange(parms);
                    }
                    try
                    {
                        // The scalar is unboxed to long, so the query must return a value the
                        // driver gives as long; any other type, or a null result, throws, and the
                        // catch rethrows it unchanged.
                        return (long)cmd.ExecuteScalar();
                    }
                    catch
                    {
                        throw;
                    }
                }
            }
        }

        /// <summary>
        /// Inserts only each row's id, with features fixed to the literal '[]' and norm to '0', and
        /// returns the sum of affected rows over all batches. bw must not be null, because progress
        /// is reported after every batch.
        /// </summary>
        public int AddRangeTemp(DataTable dt, BackgroundWorker bw)
        {
            int sum = 0;
            int count = 0;
            StringBuilder sqlsb = new StringBuilder();
            StringBuilder vsb = new StringBuilder();
            DynamicParameters parameters = new DynamicParameters();
            sqlsb.Append("insert into " + dt.TableName + "(id,features,norm) value ");
            foreach (DataRow dr in dt.Rows)
            {
                // Parameter names keep counting across batches (id0 to id149, then id150 onward),
                // while parameters is replaced after each batch, so each statement binds only its
                // own rows.
                vsb.AppendFormat("(@id{0},'{1}','{2}'),", count, "[]", 0);
                parameters.Add("id" + count, dr["id"]);

                count++;
                // A batch is flushed every 150 rows and at the last row; for example, 400 rows
                // give inserts of 150, 150 and 100. An empty table issues no insert and returns 0.
                if (count % 150 == 0 || count == dt.Rows.Count)
                {

                    string value = vsb.ToString();
                    //去掉最后一个，
                    value = value.Substring(0, value.Length - 1);
                    vsb.Length = 0;

                    using (IDbConnection cnn = new MySqlConnection(_conn))
                    {
                        if (cnn.State != System.Data.ConnectionState.Open)
                        {
                            cnn.Open();
                        }
                        using (var tran = cnn.BeginTransaction())
                        {

                            var result = cnn.Execute(sqlsb.ToString() + value, parameters, tran);
                            tran.Commit();
                            parameters = new DynamicParameters();
                            sum += result;
                            bw.ReportProgress(10, string.Format("正在处理数据（{0}）", sum));
                        }
                    }
                }
            }
            return sum;
        }
        /// <summary>
        /// Like AddRangeTemp, but binds id, features and norm from each row. rowcount is a starting
        /// offset that batch totals are added to and that is returned; totalcount only feeds the
        /// progress text and defaults to this table's row count. Together they let a caller split
        /// one import over several calls and report running totals; bw may be null.
        /// </summary>
        public int AddRange(DataTable dt, BackgroundWorker bw, int totalcount = 0, int rowcount = 0)
        {
            rowcount = rowcount == 0 ? 0 : rowcount;
            int count = 0;
            StringBuilder sqlsb = new StringBuilder();
            StringBuilder vsb = new StringBuilder();
            DynamicParameters parameters = new DynamicParameters();
            sqlsb.Append("insert into " + dt.TableName + "(id,features,norm) value ");
            totalcount = totalcount == 0 ? dt.Rows.Count : totalcount;
            foreach (DataRow dr in dt.Rows)
            {
                // Every row value is a parameter; only the table name is concatenated into the SQL
                // text.
                vsb.AppendFormat("(@id{0},@features{0},@norm{0}),", count);
                parameters.Add("id" + count, dr["id"]);
                parameters.Add("features" + count, dr["features"]);
                parameters.Add("norm" + count, dr["norm"]);

                count++;
                if (count % 150 == 0 || count == dt.Rows.Count)
                {

                    string value = vsb.ToString();
                    //去掉最后一个，
                    value = value.Substring(0, value.Length - 1);
                    vsb.Length = 0;

                    using (IDbConnection cnn = new MySqlConnection(_conn))
                    {
                        if (cnn.State != System.Data.ConnectionState.Open)
                        {
                            cnn.Open();
                        }
                        using (var tran = cnn.BeginTransaction())
                        {

                            // Each batch commits on its own, so if a later batch throws, earlier
                            // batches stay inserted.
                            var result = cnn.Execute(sqlsb.ToString() + value, parameters, tran);
                            tran.Commit();
                            parameters = new DynamicParameters();
                            rowcount += result;
                            if (bw != null) {
                                bw.ReportProgress(10, string.Format("总记录数：{0}，已导入记录数：{1}", totalcount, rowcount));
                            }
                                
                        }
                    }
                }
            }
            return rowcount;
        }
        
    }
}
