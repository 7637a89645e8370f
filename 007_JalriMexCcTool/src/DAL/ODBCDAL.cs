/*
 * Runs SQL through ODBC on one OdbcConnection that is created in the constructor and kept open
 * across calls instead of being opened per call. Before running a command, each query method
 * reopens the connection when it is Closed, or closes and reopens it when it is Broken. Failures
 * return 0 or null, and ExecuteDataTable also closes the connection so the next call reopens it.
 */
using System;
using System.Data;
using System.Windows;
using System.Data.Odbc;

namespace JalriMex.CcTool.DAL
{
    public class ODBCDAL 
    {
        #region 构造函数 断链自动连接
        /// <summary>
        /// Kept open between calls; each ODBCDAL instance has its own connection.
        /// </summary>
        private OdbcConnection connection;
        public ODBCDAL(string conn)
        {
            connection = new OdbcConnection(conn);
        }
        public int ExecuteNonQuery(string sql, params OdbcParameter[] parameters)
        {
            try
            {
                using (OdbcCommand cmd = connection.CreateCommand())
                {
                    if (connection.State == ConnectionState.Closed) connection.Open();
                    else if (connection.State == ConnectionState.Broken) { connection.Close(); connection.Open(); }
                    cmd.CommandText = sql;
                    // ODBC binds parameters by position to ? markers, so the array order must
                    // match the markers in sql; parameter names play no part in matching.
                    cmd.Parameters.AddRange(parameters);
                    return cmd.ExecuteNonQuery();
                }
            }
            catch { return 0; }
        }
        public object ExecuteScalar(string sql, params OdbcParameter[] parameters)
        {
            try
            {
                using (OdbcCommand cmd = connection.CreateCommand())
                {
                    if (connection.State == ConnectionState.Closed) connection.Open();
                    else if (connection.State == ConnectionState.Broken) { connection.Close(); connection.Open(); }
                    cmd.CommandText = sql;
                    cmd.Parameters.AddRange(parameters);
                    return cmd.ExecuteScalar();
                }
            }
            catch { return null; }
        }
        public DataTable ExecuteDataTable(string sql)
        {
            try
            {
                if (connection.State == ConnectionState.Closed) connection.Open();
                else if (connection.State == ConnectionState.Broken) { connection.Close(); connection.Open(); }

                DataTable data = new DataTable();
                // The adapter uses the shared connection, so Fill leaves it open afterwards. On
                // any failure the catch closes it and returns null.
                OdbcDataAdapter sda = new OdbcDataAdapter(sql, connection);
                sda.Fill(data);
                return data;
            }
            catch(Exception ex) { connection.Close(); return null; }
        }
        //连接数据库
        public bool Connection()
        {
            try
            {
                // Open throws on a connection that is already open, so calling this after any
                // query method has opened it returns false.
                connection.Open();
            }
            catch { return false; }
            return connection.State == ConnectionState.Open;
        }
        #endregion
    }
}
