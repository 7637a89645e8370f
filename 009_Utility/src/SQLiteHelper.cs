/*
 * Runs raw SQL text against a SQLite database file, using a new connection for each call that is
 * disposed before the call returns. ExecuteNonQuery wraps its statement in a transaction,
 * ExecuteScalar returns one value, and ExecuteDataTable fills a DataTable. ExecuteList fills a
 * table the same way and turns each row into a T through ReflectUtil.Build, and ExecuteEntity
 * keeps only the first of those objects. No method takes parameters, so each statement must arrive
 * as complete SQL text.
 */
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing.Printing;

namespace Utility
{
    public class SQLiteHelper
    {
        private readonly string connectionString = string.Empty;

        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="connString"></param>
        public SQLiteHelper(string connString)
        {
            // The argument is a file path, not a full connection string: "data.db" becomes "Data
            // Source=data.db;Initial Catalog=sqlite;".
            connectionString = "Data Source=" + connString + ";Initial Catalog=sqlite;";
        }

        /// <summary>
        /// 执行SQL语句 增删改，带事务
        /// </summary>
        /// <param name="commandText">SQL语句</param>
        /// <returns>受影响的行数</returns>
        public int ExecuteNonQuery(string commandText)
        {
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            {
                connection.Open();

                SQLiteCommand comm = new SQLiteCommand
                {
                    Connection = connection,
                };

                var transaction = connection.BeginTransaction();
                comm.Transaction = transaction;
                comm.CommandText = commandText;
                var result = comm.ExecuteNonQuery();
                // Commit runs only after the statement succeeds. If ExecuteNonQuery throws,
                // nothing is committed and the exception leaves the method.
                transaction.Commit();
                return result;
            }
        }

        public void VACUUM()
        {
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            {
                connection.Open();
                // VACUUM gets its own command with no transaction because SQLite refuses to VACUUM
                // inside an open transaction, so it cannot go through ExecuteNonQuery above.
                new SQLiteCommand
                {
                    Connection = connection,
                    CommandText = "VACUUM"

                }.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// 执行SQL语句。
        /// </summary>
        /// <param name="commandText">SQL语句</param>
        /// <returns>返回第一个值</returns>
        public object ExecuteScalar(string commandText)
        {
            using (SQLiteConnection connection = new SQLiteConnection(connectionString))
            {
                using (SQLiteCommand comm = new SQLiteCommand(commandText, connection))
                {
                    connection.Open();
                    return comm.ExecuteScalar();
                }
            }
        }

        /// <summary>
        /// 列表数据
        /// </summary>
        /// <param name="commandText"></param>
        /// <returns></returns>
        public DataTable ExecuteDataTable(string commandText)
        {
            DataTable dt = new DataTable();

            // The adapter opens and closes its own connection from the string during Fill.
            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(commandText, connectionString))
            {
                adapter.Fill(dt);
            }

            return dt;
        }

        /// <summary>
        /// 执行SQL语句，返回集合
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="commandText"></param>
        /// <returns></returns>
        public List<T> ExecuteList<T>(string commandText)
        {
            DataTable dt;

            using (SQLiteDataAdapter adapter = new SQLiteDataAdapter(commandText, connectionString))
            {
                dt = new DataTable();

                adapter.Fill(dt);
            }

            List<T> detailList = new List<T>();
            foreach (DataRow row in dt.Rows)
            {
                T obj = ReflectUtil.Build<T>(dt.Columns, row);
                detailList.Add(obj);
            }
            return detailList;
        }

        /// <summary>
        /// 执行sql语句，返回T对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="commandText"></param>
        /// <returns></returns>
        public T ExecuteEntity<T>(string commandText)
        {
            List<T> list = ExecuteList<T>(commandText);
            // An empty result gives default(T), which is null for reference types and zero-filled
            // for value types. Any rows after the first are ignored.
            if (list != null && list.Count > 0)
            {
                return list[0];
            }
            else
                return default(T);
        }

    }
}
