/*
 * Wraps plain System.Data.SQLite calls for a database named by the public _conn string. No
 * constructor sets that string, so it must be assigned before any call. Each method opens and
 * disposes its own connection. Callers pass SqlClient SqlParameter objects, which each method
 * converts to SQLiteParameter before running. On failure ExecuteNonQuery returns 0, ExecuteScalar
 * returns null, Connection returns false, and ExecuteDataTable throws.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Data.SqlClient;

namespace JalriMex.CcTool.DAL
{
    public class SQLITEDAL
    {
        //连接字符串
        public string _conn { get; set; }

        //连接数据库
        public bool Connection()
        {
            // Opens and disposes a throwaway connection, so true only means the database could be
            // opened at that moment.
            using (SQLiteConnection conn = new SQLiteConnection(_conn))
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
            try
            {
                using (SQLiteConnection conn = new SQLiteConnection(_conn))
                {
                    using (SQLiteCommand cmd = conn.CreateCommand())
                    {
                        conn.Open();
                        cmd.CommandText = sql;
                        // Only the name and value are copied: SqlParameter("@id", 5) becomes
                        // SQLiteParameter("@id", 5), and any type, size or direction set on the
                        // SqlParameter is dropped.
                        cmd.Parameters.AddRange(Array.ConvertAll(parameters, p => new SQLiteParameter(p.ParameterName, p.Value)));
                        return cmd.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception ex) { return 0; }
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
                using (SQLiteConnection conn = new SQLiteConnection(_conn))
                {
                    using (SQLiteCommand cmd = conn.CreateCommand())
                    {
                        conn.Open();
                        cmd.CommandText = sql;
                        cmd.Parameters.AddRange(Array.ConvertAll(parameters, p => new SQLiteParameter(p.ParameterName, p.Value)));
                        // Null can mean no rows or any failure, while a database NULL comes back
                        // as DBNull.Value.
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
                // The adapter opens and closes its own connection from the string. Parameters are
                // converted as in ExecuteNonQuery, and any exception from the conversion or from
                // Fill is rethrown to the caller.
                using (SQLiteDataAdapter sda = new SQLiteDataAdapter(sql, _conn))
                {
                    DataTable dt = new DataTable();
                    sda.SelectCommand.Parameters.AddRange(Array.ConvertAll(parameters, p => new SQLiteParameter(p.ParameterName, p.Value)));
                    sda.Fill(dt);
                    return dt;
                }
            }
            catch (Exception ex) { throw ex; }
        }

        #endregion
    }
}
