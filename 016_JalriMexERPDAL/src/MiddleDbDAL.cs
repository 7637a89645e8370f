/*
 * Runs raw SQL against a SQLite exchange database whose path SetDbName can replace at any time.
 * Every call opens and disposes its own connection, so a new path takes effect from the next call
 * on.
 */
using JalriMex.ERP.IDAL;
using System;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace JalriMex.ERP.DAL
{
    /// <summary>
    /// 数据交换中间库访问（默认为 Data\temp\request\dbMiddle.db，即上传请求包里的中间库）
    /// </summary>
    public class MiddleDbDAL : IMiddleDbDAL
    {
        private string _dbName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "temp", "request", "dbMiddle.db");

        public void SetDbName(string fileName)
        {
            _dbName = fileName;
        }

        private SQLiteConnection GetConnection()
        {
            // There is no existence check here, so System.Data.SQLite creates an empty database at
            // any path that does not exist yet.
            var conn = new SQLiteConnection("Data Source=" + _dbName + ";");
            conn.Open();
            return conn;
        }

        /// <summary>
        /// 执行SQL
        /// </summary>
        /// <returns>影响行数，异常时为 -2</returns>
        public int Execute(string sql)
        {
            try
            {
                using (var conn = GetConnection())
                using (var tran = conn.BeginTransaction())
                using (var cmd = new SQLiteCommand(sql, conn, tran))
                {
                    // If this throws, the using blocks dispose the uncommitted transaction, which
                    // rolls back every statement of the batch before the catch returns -2.
                    int res = cmd.ExecuteNonQuery();
                    tran.Commit();
                    return res;
                }
            }
            catch (Exception)
            {
                return -2;
            }
        }

        public DataTable GetDataTable(string sql)
        {
            // Unlike Execute, this method does not catch failures, so they reach the caller. Load
            // reads the whole result before the reader and the connection are disposed.
            using (var conn = GetConnection())
            using (var cmd = new SQLiteCommand(sql, conn))
            using (var reader = cmd.ExecuteReader())
            {
                var dt = new DataTable();
                dt.Load(reader);
                return dt;
            }
        }
    }
}
