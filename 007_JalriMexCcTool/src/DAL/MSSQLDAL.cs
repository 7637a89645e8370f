/*
 * Wraps plain SqlClient calls against a SQL Server database named by a connection string fixed at
 * construction. Each method opens its own SqlConnection and disposes it before returning, so an
 * instance never holds an open connection between calls. Each method reports failure in its own
 * way: ExecuteNonQuery returns 0, ExecuteScalar returns null, Connection returns false, and
 * ExecuteDataTable lets the exception reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;

namespace JalriMex.CcTool.DAL
{
    public class MSSQLDAL
    {
        #region 构造函数
        /// <summary>
        /// Connection string used by this instance only.
        /// </summary>
        private String _conn { get; set; }

        //构造函数
        public MSSQLDAL(String conn)
        {
            _conn = conn;
        }

        #endregion

        //数据库串连
        public bool Connection()
        {
            // Opens and at once disposes a throwaway connection, so the result only shows whether
            // the server could be reached at that moment.
            using (SqlConnection conn = new SqlConnection(_conn))
            {
                try { conn.Open(); } catch { return false; }
                return conn.State == ConnectionState.Open;              
            }
        }

        #region ADO.net操作方法

        ///<summary>
        ///执行insert，update，delete等数据操作
        ///</summary>
        ///<param name="sql">SQL语句</param>
        ///<param name="parameters">参数数组</param>
        ///<returns>受影响的行</returns> 
        public int ExecuteNonQuery(string sql, params SqlParameter[] parameters)
        {
            // Every failure, whether an unreachable server or a bad statement, returns 0, the same
            // value as a statement that changed no rows.
            try
            {
                using (SqlConnection conn = new SqlConnection(_conn))
                {
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        conn.Open(); 
                        cmd.CommandText = sql;
                        // The params array is empty when no parameters are given; an explicit null
                        // makes AddRange throw, and the catch turns that into 0.
                        cmd.Parameters.AddRange(parameters);
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch { return 0; }
        }

        ///<summary>
        ///返回第一行第一列的值
        ///</summary>
        ///<param name="sql">sql语句</param>
        ///<param name="parameters">参数数组</param>
        ///<returns></returns> 
        public object ExecuteScalar(string sql, params SqlParameter[] parameters)
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(_conn))
                {
                    using (SqlCommand cmd = conn.CreateCommand())
                    {
                        conn.Open();
                        cmd.CommandText = sql;
                        cmd.Parameters.AddRange(parameters);
                        // Returns the first column of the first row. Null can mean no rows or any
                        // failure, while a database NULL comes back as DBNull.Value.
                        return cmd.ExecuteScalar();
                    }
                }
            }
            catch { return null; }
        }

        /// <summary>
        /// 执行SQL语句，返回DataTable
        /// </summary>
        /// <param name="sql">SQL查询语句</param>
        /// <param name="parameters">参数数组</param>
        /// <returns>返回查询出来的表</returns> 
        public DataTable ExecuteDataTable(string sql, params SqlParameter[] parameters)
        {
            try
            {
                // The adapter builds its own connection from the string, and Fill opens and closes
                // that connection around the query.
                using (SqlDataAdapter sda = new SqlDataAdapter(sql, _conn))
                {
                    DataTable dt = new DataTable();            
                    sda.SelectCommand.Parameters.AddRange(parameters);
                    sda.Fill(dt);
                    return dt;
                }
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion
    }
}
