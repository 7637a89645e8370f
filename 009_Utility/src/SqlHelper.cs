/*
 * Runs parameterized SQL Server commands with a connection string fixed at construction.
 * ExecuteNonQuery, ExecuteScalar and ExecuteDataTable each open a fresh connection and close it
 * before returning. ExecuteReader instead leaves its connection open inside the returned reader,
 * which closes it only when the caller closes or disposes that reader. TestConnection reports
 * whether the string can open a connection at all.
 */
using System.Data;
using System.Data.SqlClient;
using System.Web;

namespace Utility
{
    /// <summary>
    /// 操作数据库辅助类
    /// </summary>
    public class SqlHelper
    {
        private string _ConnectionString;

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="ConnectionString">数据库链接字符串</param>
        public SqlHelper(string ConnectionString)
        {
            _ConnectionString = ConnectionString;
        }

        /// <summary>
        /// 执行导致影响数据库数据的SQl语句，增删改。
        /// </summary>
        /// <param name="sql">sql语句</param>
        /// <param name="parameters">参数</param>
        /// <returns></returns>
        public int ExecuteNonQuery(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(_ConnectionString))
            {
                using (SqlCommand comm = conn.CreateCommand())
                {
                    conn.Open();
                    comm.CommandText = sql;
                    // With no parameters the params array is empty and nothing is added. Values
                    // travel as SqlParameter objects rather than being pasted into the SQL text.
                    comm.Parameters.AddRange(parameters);
                    return comm.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// 返回首行首列结果的SQl语句
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public object ExecuteScalar(string sql, params SqlParameter[] parameters)
        {
            using (SqlConnection conn = new SqlConnection(_ConnectionString))
            {
                using (SqlCommand comm = conn.CreateCommand())
                {
                    conn.Open();
                    comm.CommandText = sql;
                    comm.Parameters.AddRange(parameters);
                    // Returns the first column of the first row, or null when there are no rows.
                    return comm.ExecuteScalar();
                }
            }
        }

        /// <summary>
        /// 返回数据库表
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="parameters"></param>
        /// <returns></returns>
        public DataTable ExecuteDataTable(string sql, params SqlParameter[] parameters)
        {

            using (SqlDataAdapter sda = new SqlDataAdapter(sql, _ConnectionString))
            {
                DataTable dt = new DataTable();
                // SqlDataAdapter builds its SelectCommand from sql, so the parameters are attached
                // there; Fill opens and closes the connection itself.
                sda.SelectCommand.Parameters.AddRange(parameters);
                sda.Fill(dt);
                return dt;
            }
        }

        /// <summary>
        /// 返回SqlDataReader对象
        /// </summary>
        /// <param name="sqlText"></param>
        /// <param name="parameters"></param>
        public SqlDataReader ExecuteReader(string sqlText, params SqlParameter[] parameters)
        {
            // Not wrapped in using, because disposing here would close the connection that the
            // returned reader still reads from.
            SqlConnection conn = new SqlConnection(_ConnectionString);

            SqlCommand comm = conn.CreateCommand();

            conn.Open();

            comm.CommandText = sqlText;
            comm.Parameters.AddRange(parameters);

            // CommandBehavior.CloseConnection ties the connection's lifetime to the reader, so a
            // caller that never closes the reader leaves the connection open.
            return comm.ExecuteReader(CommandBehavior.CloseConnection);
        }

        /// <summary>
        /// 测试链接字符串
        /// </summary>
        /// <returns>是否打开数据库连接</returns>
        public bool TestConnection()
        {
            using (SqlConnection conn = new SqlConnection(_ConnectionString))
            {
                try
                {
                    conn.Open();
                }
                catch
                {
                    // Any failure to open, such as a bad string or an unreachable server, becomes
                    // false with no detail about why.
                    return false;
                }

                if (conn.State == ConnectionState.Open)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
