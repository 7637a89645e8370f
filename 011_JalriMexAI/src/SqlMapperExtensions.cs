using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;

namespace JalriMex.AI
{
    /// <summary>
    /// Dapper 扩展：按 [Table]、[Property] 把实体映射到表，执行 SQL
    /// </summary>
    public static class SqlMapperExtensions
    {
        /// <summary>
        /// 查询列表
        /// </summary>
        public static IEnumerable<T> QueryList<T>(this IDbConnection connection, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            return connection.Query<T>(sql, param, transaction, true, commandTimeout);
        }

        /// <summary>
        /// 批量插入，每 ps 条一批；自增列和忽略插入的列不插入
        /// </summary>
        public static int BatchInsert<T>(this IDbConnection connection, IEnumerable<T> entitysToInsert, IDbTransaction transaction = null, int ps = 500, int? commandTimeout = null) where T : class
        {
            var type = typeof(T);
            var tableAttr = type.GetCustomAttributes(typeof(TableAttribute), true).FirstOrDefault() as TableAttribute;
            var tableName = tableAttr == null ? type.Name : tableAttr.TableName;
            var paramNames = type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p =>
            {
                var attr = p.GetCustomAttributes(typeof(PropertyAttribute), true).FirstOrDefault() as PropertyAttribute;
                return attr == null || (!attr.IsInc && attr.Ignore != DbIgnore.Insert && attr.Ignore != DbIgnore.InsertAndUpdate);
            }).Select(p => p.Name).ToList();
            var sql = "insert into " + tableName + " (" + string.Join(",", paramNames) + ") values (" + string.Join(",", paramNames.Select(p => "@" + p)) + ");";

            var list = entitysToInsert.ToList();
            var effectRows = 0;
            for (int i = 0; i < list.Count; i += ps)
            {
                effectRows += connection.Execute(sql, list.Skip(i).Take(ps), transaction, commandTimeout);
            }
            return effectRows;
        }

        /// <summary>
        /// 执行SQL（useTransaction 为 true 时在事务里执行）
        /// </summary>
        public static int Execute(this IDbConnection connection, string sql, object param, bool useTransaction)
        {
            if (!useTransaction)
            {
                return connection.Execute(sql, param);
            }
            using (var tran = connection.BeginTransaction())
            {
                int rows = connection.Execute(sql, param, tran);
                tran.Commit();
                return rows;
            }
        }

        /// <summary>
        /// 返回首行首列
        /// </summary>
        public static object ExecuteScalar(this IDbConnection connection, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            return SqlMapper.ExecuteScalar(connection, sql, param, transaction, commandTimeout);
        }

        /// <summary>
        /// 返回DataTable
        /// </summary>
        public static DataTable GetDataTable(this IDbConnection connection, string sql, object param = null, int? commandTimeout = null)
        {
            DataTable dt = new DataTable();
            using (IDataReader reader = connection.ExecuteReader(sql, param, commandTimeout: commandTimeout))
            {
                dt.Load(reader);
            }
            return dt;
        }
    }
}
