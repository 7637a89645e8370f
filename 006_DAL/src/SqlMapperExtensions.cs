/*
 * IDbConnection extension methods that build SQL text from entity types and parameter objects and
 * run it through Dapper. Table names come from TableAttribute or else the class name. Column lists
 * and the primary key come from public simple-typed properties and their PropertyAttribute, all
 * cached per type under one lock. Query, count and paging helpers pass the parameter object
 * through BuildCondition, which binds values the SQL already references and turns the rest into an
 * appended where clause. ExecTransaction opens the connection if needed and commits or rolls back
 * around a callback.
 */
using Dapper;
using Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

namespace DAL
{
    /// <summary>
    /// IDbConnection 扩展（DAL、BLL 直接调用）：按实体映射表名（Table 特性）与字段（Property 特性），在 Dapper 上组织增删改查、
    /// 条件查询（对象/Hashtable 参数，值为 SCBuild 条件或普通值）、分页、合计与事务。
    /// </summary>
    public static class SqlMapperExtensions
    {
        #region 私有字段

        /// <summary>
        /// 新增、更新字段缓存（类型全名 + _Ins/_Ups）
        /// </summary>
        private static readonly Dictionary<string, List<string>> paramNameCache = new Dictionary<string, List<string>>();
        /// <summary>
        /// Filled lazily by GetTableName, one entry per entity type.
        /// </summary>
        private static readonly Dictionary<Type, string> tableNameMap = new Dictionary<Type, string>();
        /// <summary>
        /// Filled only as a side effect of GetPropertyNames; a type with no IsPKey property never
        /// gets an entry.
        /// </summary>
        private static readonly Dictionary<Type, string> pKeyNameMap = new Dictionary<Type, string>();
        /// <summary>
        /// One lock guards all three dictionaries, which are plain Dictionary instances shared
        /// across threads.
        /// </summary>
        private static readonly object cacheLock = new object();
        /// <summary>
        /// sql语句参数前缀
        /// </summary>
        private static readonly string sqlParamPrefix = "__Param__";

        #endregion

        #region 插入

        /// <summary>
        /// 插入对象
        /// </summary>
        public static int Insert<T>(this IDbConnection connection, T entityToInsert, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            // Dapper fills each @Name placeholder from the same-named property of entityToInsert;
            // the column list comes from the insert cache.
            return SqlMapper.Execute(connection, BuildInsertSql(typeof(T)), entityToInsert, transaction, commandTimeout);
        }

        /// <summary>
        /// 批量插入，每批 ps 条
        /// </summary>
        public static int BatchInsert<T>(this IDbConnection connection, IEnumerable<T> entitysToInsert, int ps = 500, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            // The statement is built once and reused for every slice; Dapper runs it once per
            // element of each slice.
            var sql = BuildInsertSql(typeof(T));
            // A null input becomes an empty list, so no statement runs and 0 is returned.
            var list = entitysToInsert?.ToList() ?? new List<T>();
            var effectRows = 0;
            // Example: 1200 items with ps 500 give slices starting at 0, 500 and 1000, of 500, 500
            // and 200 items.
            for (int i = 0; i < list.Count; i += ps)
            {
                effectRows += SqlMapper.Execute(connection, sql, list.Skip(i).Take(ps), transaction, commandTimeout);
            }
            return effectRows;
        }

        /// <summary>
        /// 在事务中插入对象
        /// </summary>
        public static int Insert<T>(this IDbConnection connection, T entityToInsert, IDbTransaction tran) where T : class
        {
            return connection.Insert(entityToInsert, tran, null);
        }

        /// <summary>
        /// 在事务中插入一组对象
        /// </summary>
        public static int Insert<T>(this IDbConnection connection, IEnumerable<T> entitysToInsert, IDbTransaction tran) where T : class
        {
            // Same as BatchInsert with a batch size of 500.
            return connection.BatchInsert(entitysToInsert, 500, tran, null);
        }

        /// <summary>
        /// 在事务中批量插入
        /// </summary>
        public static int BatchInsert<T>(this IDbConnection connection, IEnumerable<T> entitysToInsert, IDbTransaction tran) where T : class
        {
            return connection.BatchInsert(entitysToInsert, 500, tran, null);
        }

        private static string BuildInsertSql(Type type)
        {
            var paramNames = GetPropertyNames(type);
            // Example: properties Id (auto-increment), Name and Price give "insert into T
            // (Name,Price) values (@Name,@Price);", where T is the mapped table name.
            return "insert into " + GetTableName(type) + " (" + string.Join(",", paramNames) + ") values (" + string.Join(",", paramNames.Select(p => "@" + p)) + ");";
        }

        #endregion

        #region 删除

        /// <summary>
        /// 按主键删除对象
        /// </summary>
        public static bool Delete<T>(this IDbConnection connection, T entityToDelete, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            var type = typeof(T);
            // GetPrimaryKey throws when the type has no IsPKey property; only the key value of
            // entityToDelete decides which row goes.
            var pKeyName = GetPrimaryKey(type);
            var cmdText = "delete from " + GetTableName(type) + " where " + pKeyName + " = @" + pKeyName;
            // True when at least one row was removed.
            return SqlMapper.Execute(connection, cmdText, entityToDelete, transaction, commandTimeout) > 0;
        }

        /// <summary>
        /// 删除表中全部记录
        /// </summary>
        public static bool Delete<T>(this IDbConnection connection, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // With no where clause this removes every row of the mapped table; it returns false
            // when the table was already empty.
            return SqlMapper.Execute(connection, "delete from " + GetTableName(typeof(T)), null, transaction, commandTimeout) > 0;
        }

        /// <summary>
        /// 执行删除语句
        /// </summary>
        public static bool Delete(this IDbConnection connection, string sql, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            return SqlMapper.Execute(connection, sql, null, transaction, commandTimeout) > 0;
        }

        /// <summary>
        /// 在事务中执行删除语句
        /// </summary>
        public static bool Delete(this IDbConnection connection, string sql, IDbTransaction tran)
        {
            return SqlMapper.Execute(connection, sql, null, tran) > 0;
        }

        #endregion

        #region 更新

        /// <summary>
        /// 按主键更新对象
        /// </summary>
        public static bool Update<T>(this IDbConnection connection, T entityToUpdate, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            var type = typeof(T);
            // flag 1 selects the update list, so properties marked to be ignored on update and
            // auto-increment ones stay untouched. A key that is not auto-increment is also in this
            // list and is simply set to its own value.
            var parameterNames = GetPropertyNames(type, 1);
            var pkName = GetPrimaryKey(type);
            var sql = "update " + GetTableName(type) + " set " + string.Join(",", parameterNames.Select(p => p + "= @" + p)) + " where " + pkName + " = @" + pkName;
            return SqlMapper.Execute(connection, sql, entityToUpdate, transaction, commandTimeout) > 0;
        }

        #endregion

        #region 查询

        /// <summary>
        /// 查询列表，sql 以 where 开头时补上 select * from 表
        /// </summary>
        public static List<T> QueryList<T>(this IDbConnection connection, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // Lets a caller pass just "where Code=@Code", which becomes "select * from T where
            // Code=@Code".
            sql = BuildSqlStart(typeof(T), sql);
            return SqlMapper.Query<T>(connection, sql, param, transaction, true, commandTimeout).AsList();
        }

        /// <summary>
        /// 在事务中查询列表
        /// </summary>
        public static List<T> QueryList<T>(this IDbConnection connection, string sql, object param, IDbTransaction tran)
        {
            return connection.QueryList<T>(sql, param, tran, null);
        }

        /// <summary>
        /// 在事务中查询列表（无参数）
        /// </summary>
        public static List<T> QueryList<T>(this IDbConnection connection, string sql, IDbTransaction tran)
        {
            return connection.QueryList<T>(sql, null, tran, null);
        }

        /// <summary>
        /// 按条件对象查询表（fields 为查询字段）
        /// </summary>
        public static List<T> QueryList<T>(this IDbConnection connection, object param, string sort = null, string fields = "*", IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // The conditions come entirely from param; each of its entries becomes a condition,
            // and they are joined with "and".
            var sql = "select " + fields + " from " + GetTableName(typeof(T)) + " ";
            return connection.QueryList<T>(sql, param, sort, transaction, commandTimeout);
        }

        /// <summary>
        /// 查询列表，param 中未在 sql 里出现的字段作为 where 条件附加在 sql 之后
        /// </summary>
        public static List<T> QueryList<T>(this IDbConnection connection, string sql, object param, string sort, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // Values the sql names as @Key or :Key are bound directly, and the rest are appended
            // as conditions. Example: "select * from T" with { Name = "x" } becomes "select * from
            // T where Name <op> @__Param__1".
            var args = BuildCondition(sql, param, sort);
            return SqlMapper.Query<T>(connection, args.Item1, args.Item2, transaction, true, commandTimeout).AsList();
        }

        /// <summary>
        /// 查询列表，param（对象或 Hashtable）作为 where 条件附加在 sql 之后
        /// </summary>
        public static List<T> QueryList1<T>(this IDbConnection connection, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // The same as the string-and-param QueryList, without a sort.
            return connection.QueryList<T>(sql, param, null, transaction, commandTimeout);
        }

        /// <summary>
        /// 查询单个对象，param 中未在 sql 里出现的字段作为 where 条件
        /// </summary>
        public static T QueryModel<T>(this IDbConnection connection, string sql, object param = null, string sort = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // Both helpers apply, so "where Id=@Id" with { Id = 5 } is a complete query; the
            // result is the first row, or default(T) when there is none.
            var args = BuildCondition(BuildSqlStart(typeof(T), sql), param, sort);
            return SqlMapper.Query<T>(connection, args.Item1, args.Item2, transaction, true, commandTimeout).FirstOrDefault();
        }

        /// <summary>
        /// 查询单个值
        /// </summary>
        public static object ExecuteScalar(this IDbConnection connection, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            return SqlMapper.ExecuteScalar(connection, sql, param, transaction, commandTimeout);
        }

        /// <summary>
        /// 查询单个值（CommandType 指定语句类型）
        /// </summary>
        public static object ExecuteScalar(this IDbConnection connection, string sql, object param, IDbTransaction transaction, CommandType commandType)
        {
            return SqlMapper.ExecuteScalar(connection, sql, param, transaction, null, commandType);
        }

        /// <summary>
        /// 在 TModel 所在库查询单个值
        /// </summary>
        public static object ExecuteScalar<TModel>(this IDbConnection connection, string sql, object param, IDbTransaction transaction, int? commandTimeout) where TModel : class, new()
        {
            return SqlMapper.ExecuteScalar(connection, sql, param, transaction, commandTimeout);
        }

        /// <summary>
        /// 在 TModel 所在库的事务中查询单个值
        /// </summary>
        public static object ExecuteScalar<TModel>(this IDbConnection connection, string sql, IDbTransaction transaction) where TModel : class, new()
        {
            return SqlMapper.ExecuteScalar(connection, sql, null, transaction);
        }

        /// <summary>
        /// 查询为 DataTable
        /// </summary>
        public static DataTable GetDataTable(this IDbConnection connection, string sql, int? commandTimeout = null)
        {
            return connection.GetDataTable(sql, null, commandTimeout);
        }

        /// <summary>
        /// 带参数查询为 DataTable
        /// </summary>
        public static DataTable GetDataTable(this IDbConnection connection, string sql, object param, int? commandTimeout = null)
        {
            var dt = new DataTable();
            // DataTable.Load reads the whole result before the using block disposes the reader.
            using (var reader = SqlMapper.ExecuteReader(connection, sql, param, null, commandTimeout))
            {
                dt.Load(reader);
            }
            return dt;
        }

        #endregion

        #region 分页

        /// <summary>
        /// 分页查询（PageIndex 从 0 开始）
        /// </summary>
        public static PageData<T> PageList<T>(this IDbConnection connection, PageParameters page, object param = null, IDbTransaction transaction = null, int? commandTimeout = null) where T : class, new()
        {
            // Source priority: page.Sql wrapped as the derived table "pagetb", then
            // page.TableName, then the entity's table. Conditions from param go into the inner
            // select, so they narrow both the page and the count.
            var from = string.IsNullOrEmpty(page.Sql) ? (string.IsNullOrEmpty(page.TableName) ? GetTableName(typeof(T)) : page.TableName) : "(" + page.Sql + ") as pagetb";
            var fields = string.IsNullOrEmpty(page.ShowField) ? "*" : page.ShowField;
            var args = BuildCondition("select " + fields + " from " + from + " ", param, null);
            // OrderBy falls back to KeyFiled; when both are empty no order by is written.
            var orderBy = string.IsNullOrEmpty(page.OrderBy) ? page.KeyFiled : page.OrderBy;
            // Example: PageSize 20 and PageIndex 2 give "limit 20 offset 40", which is rows 41 to
            // 60. Both statements go in one batch.
            var sql = "select * from (" + args.Item1 + ") as datatb" + (string.IsNullOrEmpty(orderBy) ? "" : " order by " + orderBy)
                + " limit " + page.PageSize + " offset " + page.PageSize * page.PageIndex + ";"
                + " select count(0) from (" + args.Item1 + ") as counttb;";

            // Results must be read in statement order, the page rows first and then the count.
            using (var grid = SqlMapper.QueryMultiple(connection, sql, args.Item2, transaction, commandTimeout))
            {
                var pageData = new PageData<T>
                {
                    Data = grid.Read<T>().AsList(),
                    DataCount = grid.Read<long>().Single(),
                    PageIndex = page.PageIndex,
                    PageSize = page.PageSize
                };
                // Example: 45 rows with PageSize 20 give ceil(2.25) = 3 pages; a PageSize of 0 or
                // less gives 0 pages instead of dividing by zero.
                pageData.PageCount = page.PageSize <= 0 ? 0 : (int)Math.Ceiling(pageData.DataCount * 1.0 / page.PageSize);
                return pageData;
            }
        }

        #endregion

        #region 数据集及合计

        /// <summary>
        /// 按条件统计表记录数
        /// </summary>
        public static int Count<T>(this IDbConnection connection, object param = null, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            // The conditions from param are appended after the table name by the string overload.
            return connection.Count("select count(0) from " + GetTableName(typeof(T)) + " ", param, transaction, commandTimeout);
        }

        /// <summary>
        /// 执行 count 语句，param 中未在 sql 里出现的字段作为 where 条件
        /// </summary>
        public static int Count(this IDbConnection connection, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            var args = BuildCondition(sql, param, null);
            // A count above int.MaxValue makes Convert.ToInt32 throw OverflowException.
            return Convert.ToInt32(SqlMapper.ExecuteScalar(connection, args.Item1, args.Item2, transaction, commandTimeout));
        }

        /// <summary>
        /// 求和（fields 为求和表达式，conditions 为条件文本）
        /// </summary>
        public static TResult Sum<T, TResult>(this IDbConnection connection, string fields, string conditions, object param = null, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            // conditions is raw SQL text, and any placeholders in it are bound from param by
            // Dapper.
            var sql = "select sum(" + fields + ") from " + GetTableName(typeof(T));
            if (!string.IsNullOrEmpty(conditions))
                sql += " where " + conditions;

            var value = SqlMapper.ExecuteScalar(connection, sql, param, transaction, commandTimeout);
            // sum over no rows returns NULL, which maps to default(TResult): 0 for decimal, or
            // null for decimal?.
            if (value == null || value is DBNull)
                return default(TResult);
            // The nullable wrapper is stripped before the conversion; example: a long 12 with
            // TResult decimal? converts to 12m, which then unboxes to decimal?.
            var type = Nullable.GetUnderlyingType(typeof(TResult)) ?? typeof(TResult);
            return (TResult)Convert.ChangeType(value, type);
        }

        #endregion

        #region 执行SQL

        /// <summary>
        /// 执行语句，返回影响行数
        /// </summary>
        public static int Execute(this IDbConnection connection, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            return SqlMapper.Execute(connection, sql, param, transaction, commandTimeout);
        }

        /// <summary>
        /// 在事务中执行语句，返回影响行数
        /// </summary>
        public static int ExecuteNonQuery(this IDbConnection connection, string sql, IDbTransaction transaction = null)
        {
            return SqlMapper.Execute(connection, sql, null, transaction);
        }

        /// <summary>
        /// 在事务中执行语句（无参数）
        /// </summary>
        public static int Execute(this IDbConnection connection, string sql, IDbTransaction tran, int? commandTimeout = null)
        {
            return SqlMapper.Execute(connection, sql, null, tran, commandTimeout);
        }

        #endregion

        #region 事务

        /// <summary>
        /// 在事务中执行操作，异常时回滚并抛出
        /// </summary>
        public static void ExecTransaction(this IDbConnection connection, Action<IDbConnection, IDbTransaction> action, IsolationLevel isolation = IsolationLevel.ReadCommitted)
        {
            // The Action is wrapped as a Func that returns null, so it shares the commit and
            // rollback path below.
            connection.ExecTransaction<object>((conn, tran) =>
            {
                action(conn, tran);
                return null;
            }, isolation);
        }

        /// <summary>
        /// 在事务中执行操作并返回结果，异常时回滚并抛出
        /// </summary>
        public static T ExecTransaction<T>(this IDbConnection connection, Func<IDbConnection, IDbTransaction, T> func, IsolationLevel isolation = IsolationLevel.ReadCommitted)
        {
            // A connection that is not open is opened and is left open afterwards.
            if (connection.State != ConnectionState.Open)
                connection.Open();

            using (var tran = connection.BeginTransaction(isolation))
            {
                try
                {
                    var result = func(connection, tran);
                    // Commit runs only after func returns normally; any exception rolls back and
                    // is rethrown with its stack intact.
                    tran.Commit();
                    return result;
                }
                catch
                {
                    tran.Rollback();
                    throw;
                }
            }
        }

        /// <summary>
        /// 在一个事务中执行多条语句，返回影响行数
        /// </summary>
        public static int ExecTransaction(this IDbConnection connection, string strSqls, object param = null)
        {
            // The whole strSqls string is sent as one command in one transaction, so a
            // multi-statement script commits or rolls back as a unit.
            return connection.ExecTransaction((conn, tran) => SqlMapper.Execute(conn, strSqls, param, tran));
        }

        #endregion

        #region 表名、字段

        /// <summary>
        /// 实体映射表名（Table 特性，无则为类名）
        /// </summary>
        private static string GetTableName(Type type)
        {
            // Lookup and fill happen under the lock; inherit true lets a derived class with no
            // attribute of its own use its base class's table name.
            lock (cacheLock)
            {
                if (!tableNameMap.TryGetValue(type, out string tableName))
                {
                    var tableAttr = type.GetCustomAttributes(typeof(TableAttribute), true).FirstOrDefault() as TableAttribute;
                    tableName = tableAttr == null ? type.Name : tableAttr.TableName;
                    tableNameMap[type] = tableName;
                }
                return tableName;
            }
        }

        /// <summary>
        /// 实体主键（Property 特性 IsPKey）
        /// </summary>
        private static string GetPrimaryKey(Type type)
        {
            // GetPropertyNames is called first because it is what records the key in pKeyNameMap.
            GetPropertyNames(type);
            lock (cacheLock)
            {
                if (!pKeyNameMap.TryGetValue(type, out string key))
                    throw new Exception("[" + type.Name + "]未设置主键");
                return key;
            }
        }

        /// <summary>
        /// 新增（0）或更新（1）的字段：公开可读的简单类型属性，去掉忽略与自增的
        /// </summary>
        private static List<string> GetPropertyNames(Type type, int flag = 0)
        {
            // The cache key is per type and mode, as in "Namespace.Type_Ins" or
            // "Namespace.Type_Ups".
            var cacheKey = type.FullName + (flag == 0 ? "_Ins" : "_Ups");
            lock (cacheLock)
            {
                if (paramNameCache.TryGetValue(cacheKey, out List<string> names))
                    return names;

                names = new List<string>();
                // Only public instance properties that have a public getter and no indexer
                // parameters are considered.
                foreach (var property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetGetMethod(false) != null && p.GetIndexParameters().Length == 0))
                {
                    if (!IsColumnType(property.PropertyType))
                        continue;

                    var propertyAttr = property.GetCustomAttributes(typeof(PropertyAttribute), true).FirstOrDefault() as PropertyAttribute;
                    var ignore = flag == 0 ? DbIgnore.Insert : DbIgnore.Update;
                    // Properties without the attribute are always included. With it, a property is
                    // excluded when Ignore matches this mode or is InsertAndUpdate, or when IsInc
                    // is set. Example: Ignore = Update keeps a property in the insert list but out
                    // of the update list.
                    if (propertyAttr == null || (propertyAttr.Ignore != ignore && propertyAttr.Ignore != DbIgnore.InsertAndUpdate && !propertyAttr.IsInc))
                        names.Add(property.Name);

                    // The key is recorded even when the property is excluded, as an auto-increment
                    // key is; if several properties are marked, the last one enumerated wins.
                    if (propertyAttr != null && propertyAttr.IsPKey)
                        pKeyNameMap[type] = property.Name;
                }

                // The cached list itself is returned, so callers share one instance per type and
                // mode.
                paramNameCache[cacheKey] = names;
                return names;
            }
        }

        /// <summary>
        /// 可作为字段值的类型
        /// </summary>
        private static bool IsColumnType(Type type)
        {
            // Nullable types are unwrapped first, so int? and Guid? count as columns; nested
            // objects and collections other than byte[] do not.
            type = Nullable.GetUnderlyingType(type) ?? type;
            return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal) || type == typeof(DateTime) || type == typeof(Guid) || type == typeof(byte[]);
        }

        #endregion

        #region 组织参数与条件

        /// <summary>
        /// sql 以 where 开头时补上 select * from 表
        /// </summary>
        private static string BuildSqlStart(Type type, string sql)
        {
            // Leading whitespace is ignored and the match ignores case, so "  WHERE ..." also gets
            // the select prefix.
            if (sql.TrimStart().StartsWith("where", StringComparison.OrdinalIgnoreCase))
                return "select * from " + GetTableName(type) + " " + sql;
            return sql;
        }

        /// <summary>
        /// 参数对象转为字典（对象属性或 Hashtable/字典项）
        /// </summary>
        private static IDictionary<string, object> ToDictionary(object obj)
        {
            // A null param gives null, and then BuildCondition appends nothing.
            if (obj == null)
                return null;

            var dict = new Dictionary<string, object>();
            // Generic dictionaries are copied as they are, Hashtable keys are turned into strings,
            // and any other object contributes its public properties read through reflection.
            if (obj is IDictionary<string, object> source)
            {
                foreach (var p in source)
                    dict[p.Key] = p.Value;
            }
            else if (obj is IDictionary hashTable)
            {
                foreach (DictionaryEntry h in hashTable)
                    dict[h.Key.ToString()] = h.Value;
            }
            else
            {
                foreach (PropertyInfo p in obj.GetType().GetProperties())
                    dict[p.Name] = p.GetValue(obj, null);
            }
            return dict;
        }

        /// <summary>
        /// 组织条件：sql 中以 @名称 或 :名称 引用的字段原样作为参数，其余字段转为 where 条件
        /// （集合为 IN，SCBuild 条件按其类型，其它值为等于）附加在 sql 之后，再附加排序。
        /// </summary>
        private static Tuple<string, DynamicParameters> BuildCondition(string sql, object param, string sort)
        {
            var sb = new StringBuilder(sql);
            var parameters = new DynamicParameters();
            var argsDict = ToDictionary(param);

            if (argsDict != null && argsDict.Count > 0)
            {
                var parts = new List<string>();
                var index = 0;
                foreach (var arg in argsDict)
                {
                    // A value stays a plain parameter only when it is not a condition object and
                    // the sql contains @Key or :Key as a whole word, compared case-sensitively.
                    // The \b means the key "Id" does not match "@IdList".
                    if (!(arg.Value is SqlBaseCondition) && !(arg.Value is SqlBaseCondition[]) && Regex.IsMatch(sql, "[@:]" + Regex.Escape(arg.Key) + @"\b"))
                    {
                        parameters.Add(arg.Key, arg.Value);
                        continue;
                    }

                    // Anything else becomes conditions: a condition array is used as is, a single
                    // condition is wrapped, a non-string collection goes through SCBuild.In, and
                    // any other value goes through SCBuild.Equal. An array of two conditions gives
                    // two parts on the same field.
                    var conditions = arg.Value as SqlBaseCondition[]
                        ?? new[] { arg.Value as SqlBaseCondition ?? (IsAssemble(arg.Value) ? SCBuild.In(arg.Value) : SCBuild.Equal(arg.Value)) };
                    foreach (var condition in conditions)
                        parts.Add(BuildSqlPart(parameters, condition, arg.Key, ref index));
                }

                // If every entry was bound as a plain parameter, no where clause is appended.
                if (parts.Count > 0)
                    sb.Append(" where ").Append(string.Join(" and ", parts));
            }

            // sort is appended as raw text after the conditions.
            if (!string.IsNullOrEmpty(sort))
                sb.Append(" order by " + sort);

            return Tuple.Create(sb.ToString(), parameters);
        }

        /// <summary>
        /// 生成一个字段的条件语句，参数加入 parameters
        /// </summary>
        private static string BuildSqlPart(DynamicParameters parameters, SqlBaseCondition baseCond, string field, ref int index)
        {
            // index is incremented before use, so the first generated name is __Param__1; the ref
            // keeps names distinct across all fields of one statement.
            var keyName = sqlParamPrefix + (++index);

            if (baseCond is SqlTextCondition text)
            {
                // A text condition's SqlWhere goes in verbatim with field ignored, and its own
                // parameters are merged under the caller's names; it still uses up one number.
                if (text.Parameters != null)
                    parameters.AddDynamicParams(text.Parameters);
                return " " + text.SqlWhere + " ";
            }
            if (baseCond is SqlBtCondition bt)
            {
                // Example: field Price at index 3 gives " Price <SqlOpt> @__Param__3__1 and
                // @__Param__3__2 ".
                parameters.Add(keyName + "__1", bt.Value1);
                parameters.Add(keyName + "__2", bt.Value2);
                return string.Format(" {0} {1} @{2}__1 and @{2}__2 ", field, baseCond.SqlOpt, keyName);
            }
            // A like value is wrapped in % on both sides, so "ab" is bound as "%ab%"; an in
            // condition passes its collection for Dapper to expand as a list.
            if (baseCond is SqlLikeCondition like)
                parameters.Add(keyName, string.Format("%{0}%", like.Value));
            else if (baseCond is SqlInCondition inCond)
                parameters.Add(keyName, inCond.Value);
            else if (baseCond is SqlBasicCondition basic)
                parameters.Add(keyName, basic.Value);

            return string.Format(" {0} {1} @{2} ", field, baseCond.SqlOpt, keyName);
        }

        /// <summary>
        /// 是否集合（字符串除外）
        /// </summary>
        private static bool IsAssemble(object obj)
        {
            // string is excluded because it is a sequence of char; byte[] still counts as a
            // collection here, so it becomes an In condition.
            return obj is IEnumerable && !(obj is string);
        }

        #endregion
    }
}
