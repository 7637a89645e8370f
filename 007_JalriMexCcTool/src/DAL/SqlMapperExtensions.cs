/*
 * Builds SQL text from entity types and argument objects and runs it through Dapper on an
 * IDbConnection, with paging dialects for SQLite and SQL Server. Entity metadata comes from
 * TableAttribute and PropertyAttribute via reflection and is cached in static dictionaries: table
 * names, per-operation column lists and primary keys, the last filled only as a side effect of
 * reading column lists. Query arguments pass through PackingObjToDict, which wraps each value in a
 * condition object, and then BuildConditionSql, which turns those conditions into a WHERE clause
 * while rewriting the same dictionary into numbered Dapper parameters. Paging picks a dialect by
 * connection type and returns one batch holding a page of rows followed by a total count.
 */
using Dapper;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SQLite;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms.Model;
using System.Data.SqlClient;
using JalriMex.CcTool.Model;

namespace JalriMex.CcTool.DAL
{
    /// <summary>
    /// Every public member is a static extension method on IDbConnection; the reflection caches
    /// below live for the whole process and are shared by every caller and every connection.
    /// </summary>
    public static class SqlMapperExtensions
    {
        #region Private Fields

        /// <summary>
        /// Column lists keyed by the type's full name plus "_Ins" or "_Ups", so a type's insert and
        /// update lists are cached separately.
        /// </summary>
        private static readonly Dictionary<string, List<string>> paramNameCache = new Dictionary<string, List<string>>();
        /// <summary>
        /// Resolved table name per entity type, filled on first use by GetTableName.
        /// </summary>
        private static readonly Dictionary<Type, string> tableNameMap = new Dictionary<Type, string>();
        /// <summary>
        /// Primary-key property name per type; written only by GetPropertyNames when it meets a
        /// property whose PropertyAttribute has IsPKey set.
        /// </summary>
        private static readonly Dictionary<Type, string> pKeyNameMap = new Dictionary<Type, string>();
        /// <summary>
        /// sql语句参数前缀
        /// </summary>
        private static readonly string sqlParamPrefix = "__Param__";
        /// <summary>
        /// Argument keys beginning with this prefix are left as raw values by PackingObjToDict, so
        /// they stay plain Dapper parameters and, unless the value is itself a condition, add
        /// nothing to the generated WHERE clause.
        /// </summary>
        private static readonly string upset_prefix = "renew_";

        #endregion

        #region 插入

        /// <summary>
        /// 插入对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="connection"></param>
        /// <param name="entityToInsert"></param>
        /// <returns></returns>
        public static int Insert<T>(this IDbConnection connection, T entityToInsert, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            // Columns come from the insert list, which leaves out properties ignored for insert or
            // flagged IsInc; Dapper fills each @Name from the same-named property of the entity,
            // giving for example "insert into Person (Name,Age) values (@Name,@Age);".
            var type = typeof(T);
            var paramNames = GetPropertyNames(type);
            var paramNameStr = string.Join(",", paramNames.ToArray());
            var sqlParams = string.Join(",", paramNames.Select(p => "@" + p).ToArray());
            var cmdText = "insert into " + GetTableName(type) + " (" + paramNameStr + ") values (" + sqlParams + ");";

            return connection.Execute(cmdText, entityToInsert, transaction, commandTimeout);
        }

        /// <summary>
        /// 批量插入（对象属性个数不大于2100）
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="connection"></param>
        /// <param name="entitysToInsert"></param>
        /// <param name="ps"></param>
        /// <returns></returns>
        public static int BatchInsert<T>(this IDbConnection connection, IEnumerable<T> entitysToInsert, int ps = 500, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            // The insert statement is built once and reused for every page.
            var type = typeof(T);

            var paramNames = GetPropertyNames(type);
            var paramNameStr = string.Join(",", paramNames.ToArray());
            var sqlParams = string.Join(",", paramNames.Select(p => "@" + p).ToArray());

            var sql = "insert into " + GetTableName(type) + " (" + paramNameStr + ") values (" + sqlParams + ");";

            var index = 1;
            // Page count is the ceiling of count over ps: 1201 entities with ps 500 give 3 pages
            // of 500, 500 and 201. The sequence is enumerated again for the count and for each
            // page, so it must yield the same items in the same order every time.
            var pageCount = (int)Math.Ceiling(entitysToInsert.Count() * 1.0 / ps);
            var effectRows = 0;
            for (int i = 0; i < pageCount; i++)
            {
                // index starts at 1, so each page skips (index - 1) * ps items; with ps 500 the
                // third page skips 1000.
                var currentList = entitysToInsert.Skip((index - 1) * ps).Take(ps);

                // Passing a sequence as the parameter makes Dapper run the statement once per
                // entity in the page, and the page's affected rows are added to the total.
                effectRows += connection.Execute(sql, currentList, transaction: transaction, commandTimeout: commandTimeout);

                index++;
            }

            return effectRows;
        }

        #endregion

        #region 删除

        /// <summary>
        /// 删除对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="connection"></param>
        /// <param name="entityToDelete"></param>
        /// <returns></returns>
        public static bool Delete<T>(this IDbConnection connection, T entityToDelete, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            var type = typeof(T);
            // GetPrimaryKey throws when no property is marked IsPKey, so deleting such a type
            // fails before any SQL runs.
            var pKeyName = GetPrimaryKey(type);
            var cmdText = "delete from " + GetTableName(type) + " where " + pKeyName + " = @" + pKeyName;

            // True when at least one row was removed; false when no row had that key.
            return connection.Execute(cmdText, entityToDelete, transaction, commandTimeout) > 0;
        }

        #endregion

        #region 更新

        /// <summary>
        /// 更新对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="connection"></param>
        /// <param name="entityToUpdate"></param>
        /// <returns></returns>
        public static bool Update<T>(this IDbConnection connection, T entityToUpdate, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            var type = typeof(T);
            // Flag 1 selects the update list, which drops properties ignored for update or flagged
            // IsInc; the key property is listed too unless its attribute excludes it, so it can
            // appear in both SET and WHERE.
            var parameterNames = GetPropertyNames(type, 1);
            var sb = new StringBuilder();
            sb.Append("update ").Append(GetTableName(type)).Append(" set ");

            sb.Append(string.Join(",", parameterNames.Select(p => p + "= @" + p).ToArray()));

            // Example for a type keyed on Id with a Name property: "update Person set Id=
            // @Id,Name= @Name where Id = @Id".
            var pkName = GetPrimaryKey(type);
            sb.Append(" where " + pkName + " = @" + pkName);
            return connection.Execute(sb.ToString(), entityToUpdate, transaction, commandTimeout) > 0;
        }

        #endregion

        #region 查询

        #region 查询集合

        /// <summary>
        /// 查询一个类型的列表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="conn"></param>
        /// <param name="sql">可以是where,order等扩展,甚至是select * from table的全语句</param>
        /// <param name="param"></param>
        /// <param name="transaction"></param>
        /// <returns></returns>
        public static IEnumerable<T> QueryList<T>(this IDbConnection connection, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // A sql starting with "where" is expanded into a full select on T's table; any other
            // text, such as a complete select, runs unchanged with param bound directly, without
            // condition rewriting.
            sql = BuildSqlStart(typeof(T), sql);
            return connection.Query<T>(sql, param, transaction, true, commandTimeout);
        }

        /// <summary>
        /// 查询一个类型的列表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="conn"></param>
        /// <param name="param"></param>
        /// <param name="fields"></param>
        /// <returns></returns>
        public static IEnumerable<T> QueryList<T>(this IDbConnection connection, object param, string sort = null, string fields = "*", IDbTransaction transaction = null, int? commandTimeout = null)
        {
            var type = typeof(T);
            IDictionary<string, object> argsDict = null;
            var sb = new StringBuilder();

            if (param != null)
            {
                // Each property of param becomes an equality or IN condition, so new { Status = 1,
                // Id = new[] { 3, 4 } } filters on both, joined with and.
                argsDict = PackingObjToDict(param);
            }

            // The table name is lowercased here, while fields and sort are inserted into the SQL
            // text as given.
            sb.Append("select " + fields + " from " + GetTableName(type).ToLower() + " ");

            if (argsDict != null && argsDict.Any())
            {
                // BuildConditionSql returns the WHERE text and also rewrites argsDict so its keys
                // become the numbered parameters that text refers to; that is why the same
                // dictionary is handed to Dapper afterwards.
                sb.Append(BuildConditionSql(argsDict, argsDict.Keys));
            }

            if (!string.IsNullOrEmpty(sort))
                sb.Append(" order by " + sort);

            return connection.Query<T>(sb.ToString(), argsDict, transaction, true, commandTimeout);
        }

        /// <summary>
        /// 查询一个类型的列表
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="conn"></param>
        /// <param name="sql"></param>
        /// <param name="param"></param>
        /// <param name="sort"></param>
        /// <returns></returns>
        public static IEnumerable<T> QueryList<T>(this IDbConnection connection, string sql, object param = null, string sort = "", IDbTransaction transaction = null, int? commandTimeout = null)
        {
            var sb = new StringBuilder();
            // Unlike the overloads above, sql is neither expanded nor checked; the WHERE built
            // from param is appended straight after it, so sql must not already carry its own
            // where.
            var argsDict = PackingObjToDict(param);

            sb.Append(sql);

            if (argsDict != null && argsDict.Any())
            {
                sb.Append(BuildConditionSql(argsDict, argsDict.Keys));
            }

            if (!string.IsNullOrEmpty(sort))
            {
                sb.Append(" order by " + sort);
            }

            return connection.Query<T>(sb.ToString(), argsDict, transaction, true, commandTimeout);
        }


        #endregion

        #region 查询实体

        /// <summary>
        /// 查询一个类型的对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="connection"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static T QueryModel<T>(this IDbConnection connection, object param = null, string sort = "", IDbTransaction transaction = null, int? commandTimeout = null)
        {
            var type = typeof(T);
            IDictionary<string, object> argsDict = null;
            var sb = new StringBuilder();

            if (param != null)
            {
                argsDict = PackingObjToDict(param);
            }

            // Every column is selected; when several rows match, sort decides which one comes
            // first.
            sb.Append("select * from " + GetTableName(type).ToLower() + " ");

            if (argsDict != null && argsDict.Any())
            {
                sb.Append(BuildConditionSql(argsDict, argsDict.Keys));
            }

            if (!string.IsNullOrEmpty(sort))
                sb.Append(" order by " + sort);

            // The whole result is buffered and only the first row, or default(T) when none
            // matched, is returned.
            return connection.Query<T>(sb.ToString(), argsDict, transaction, true, commandTimeout).FirstOrDefault();
        }

        /// <summary>
        /// 查询一个类型的对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="connection"></param>
        /// <param name="sql"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static T QueryModel<T>(this IDbConnection connection, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // On connections other than SQLite a "where" fragment is expanded with "top 1" so the
            // server returns one row; SQLite gets no row limit, and FirstOrDefault takes the first
            // of all buffered rows.
            sql = BuildSqlStart(typeof(T), sql, connection is SQLiteConnection ? 0 : 1);

            return connection.Query<T>(sql, param, transaction, true, commandTimeout).FirstOrDefault();
        }

        #endregion

        #region 查询基本数据类型

        /// <summary>
        /// 执行sql,返回单个值
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public static object ExecuteScalar(this IDbConnection connection, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // Calls Dapper through SqlMapper by class name: an extension-style call here would
            // bind back to this same method, because this namespace is searched before the Dapper
            // using directive. The Count methods go through this wrapper.
            return SqlMapper.ExecuteScalar(connection, sql.ToString(), param, transaction, commandTimeout);
        }
        /// <summary>
        /// 多数据源查询
        /// </summary>
        /// <param name="sql">存储过程</param>
        /// <param name="commandTimeout"></param>
        /// <returns></returns>
        public static DataTable GetDataTable(this IDbConnection connection, string sql, int? commandTimeout = null)
        {
            DataTable reDt = new DataTable();
            // The command has no parameters or transaction and runs on the caller's connection,
            // which must already be open.
            var cmd = connection.CreateCommand();
            cmd.CommandText = sql;
            // Without commandTimeout the limit is 180 seconds.
            cmd.CommandTimeout = commandTimeout ?? 180;
            using (IDataReader dr = cmd.ExecuteReader())
            {
                // Load reads all rows of the result into the table before the reader is disposed.
                reDt.Load(dr);
            }

            return reDt;
        }

        #endregion

        #region 分页

        /// <summary>
        /// SQLite treats PageIndex as zero-based (OFFSET PageSize * PageIndex) and SQL Server as
        /// one-based (rows (PageIndex - 1) * PageSize + 1 to PageIndex * PageSize); with PageSize
        /// 20 and PageIndex 2, SQLite returns rows 41 to 60 and SQL Server rows 21 to 40.
        /// </summary>
        public static PageData<T> PageList<T>(this IDbConnection connection, PageParameters page, object param = null, IDbTransaction transaction = null, int? commandTimeout = null) where T : class, new()
        {
            // CreatePageSql writes defaults back into page (TableName, OrderBy, ShowField and, for
            // SQL Server, Where), so the page object differs after this call.
            var sql = CreatePageSql<T>(connection, typeof(T), page, param);
            // When param is already an IDictionary<string, object>, this converts that same
            // instance in place.
            var argsDict = PackingObjToDict(param); //原始非模型封装前参数sql

            if (argsDict != null)
                BuildConditionSql(argsDict, argsDict.Keys);

            // For SQL Server with IsWhereTwo, CreatePageByMSSQL left the converted condition
            // dictionary in page.Where, and that dictionary supplies the parameters instead.
            if (connection is SqlConnection && page.IsWhereTwo)
                argsDict = page.Where as IDictionary<string, object>;

            // The batch holds the page query followed by the count query, and the grid must be
            // read in that order: rows first, then the single count.
            var grid = connection.QueryMultiple(sql, argsDict, transaction);
            PageData<T> pageData = new PageData<T>
            {
                Data = grid.Read<T>(),
                DataCount = grid.Read<long>().Single(),
                PageIndex = page.PageIndex,
                PageSize = page.PageSize
            };
            // Total pages round up: 45 rows with PageSize 20 give 3.
            pageData.PageCount = (int)Math.Ceiling(pageData.DataCount * 1.0 / pageData.PageSize);
            return pageData;
        }

        private static string CreatePageSql<T>(this IDbConnection connection, Type type, PageParameters page, object param, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // The dialect is chosen by the connection's concrete type; any other provider gets
            // NotImplementedException.
            if (connection is SQLiteConnection)
            {
                return CreatePageBySQLITE(type, page, param);
            }
            else if (connection is SqlConnection)
            {
                return CreatePageByMSSQL(type, page);
            }

            throw new NotImplementedException("未实现该数据库操作");
        }

        /// <summary>
        /// SQLITE分页
        /// </summary>
        /// <param name="type"></param>
        /// <param name="page"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        private static string CreatePageBySQLITE(Type type, PageParameters page, object param)
        {
            var sb = new StringBuilder();
            // A dictionary argument is copied first because PackingObjToDict and BuildConditionSql
            // rewrite the dictionary they receive; the caller's dictionary stays as passed so
            // PageList can convert it again.
            var argsDict = PackingObjToDict(param is IDictionary<string, object> ? new Dictionary<string, object>((IDictionary<string, object>)param) : param);
            var sqlWhere = string.Empty;

            if (argsDict != null && argsDict.Any())
            {
                sqlWhere = BuildConditionSql(argsDict, argsDict.Keys);
            }

            // Without an explicit order, rows are ordered by the key column.
            if (string.IsNullOrEmpty(page.OrderBy))
                page.OrderBy = page.KeyFiled;

            #region 子查询

            // When page.Sql is set it serves as the FROM source, such as a table, a join or a
            // parenthesized subquery, and the count wraps the same filtered select as a derived
            // table.
            if (!string.IsNullOrEmpty(page.Sql))
            {
                // Example with PageSize 20 and PageIndex 2: LIMIT 20 OFFSET 40.
                return string.Format("SELECT {0} FROM {1} {2} ORDER BY {3} LIMIT {4} OFFSET {5}; ", page.ShowField, page.Sql, sqlWhere, page.OrderBy, page.PageSize, page.PageSize * page.PageIndex) +
                    "SELECT COUNT(0) AS DATACOUNT FROM (SELECT " + page.ShowField + " FROM " + page.Sql + " " + sqlWhere + " ORDER BY " + page.OrderBy + ") AS COUNTTB;";
            }

            #endregion

            // The TableName and ShowField defaults are stored back into page.
            if (string.IsNullOrEmpty(page.TableName))
                page.TableName = GetTableName(type);

            page.ShowField = string.IsNullOrEmpty(page.ShowField) ? "*" : page.ShowField;
            sb.Append("SELECT " + page.ShowField + " FROM " + page.TableName + " " + sqlWhere + " ");

            if (!string.IsNullOrEmpty(page.OrderBy))
                sb.Append(" ORDER BY " + page.OrderBy);

            sb.Append(string.Format("  LIMIT {0} OFFSET {1};", page.PageSize, page.PageSize * page.PageIndex));
            // sqlWhere, when present, begins with a space, so it can follow the table name
            // directly.
            sb.Append(" SELECT COUNT(0) AS DATACOUNT FROM " + page.TableName + sqlWhere + " "); //此处如果有占位符可非必须

            return sb.ToString();
        }

        /// <summary>
        /// MS SQLSER分页
        /// </summary>
        /// <param name="type"></param>
        /// <param name="page"></param>
        /// <returns></returns>
        private static string CreatePageByMSSQL(Type type, PageParameters page)
        {
            string sqlWhere = string.Empty;

            // With IsWhereTwo, Where holds an argument object that is turned into conditions;
            // otherwise Where is taken as a ready SQL string placed after the table name, and a
            // non-string value becomes null, which string.Format renders as nothing.
            if (page.IsWhereTwo)
            {
                var argsDict = PackingObjToDict(page.Where);
                if (argsDict != null && argsDict.Any())
                {
                    sqlWhere = BuildConditionSql(argsDict, argsDict.Keys);                    
                }
                // The converted dictionary, now holding the numbered parameters, replaces
                // page.Where so PageList can pass it to Dapper.
                page.Where = argsDict;

            }
            else
            {
                sqlWhere = page.Where as string;
            }

            // Row numbers are one-based and inclusive: PageIndex 3 with PageSize 10 gives rows 21
            // to 30.
            int rowNoStart = ((page.PageIndex - 1) * page.PageSize) + 1;
            int rowNoEnd = ((page.PageIndex) * page.PageSize);

            page.ShowField = string.IsNullOrEmpty(page.ShowField) ? "*" : page.ShowField;

            #region 有Sql时采用子查询方式，分页性能欠佳（≥SQLSER2012取消此逻辑）

            // Here page.Sql must supply the select list and FROM clause that follow the ROW_NUMBER
            // column, for example "Id, Name FROM Orders", because it is placed after "SELECT
            // ROW_NUMBER() OVER(...) AS ROW_NUMBER," and after "SELECT" in the count; only
            // KeyFiled drives the numbering in this form.
            if (!string.IsNullOrEmpty(page.Sql))
            {
                return
                string.Format("SELECT {0} FROM ( SELECT ROW_NUMBER() OVER(ORDER BY {1}) AS ROW_NUMBER, ", page.ShowField, page.KeyFiled) +
                     string.Format(" {0}  {1} ) AS Tab WHERE ROW_NUMBER BETWEEN {2} AND {3}; ", page.Sql, sqlWhere, rowNoStart, rowNoEnd) +
                     string.Format(" SELECT COUNT(0) AS DataCount FROM (SELECT {0} {1}) AS CountTb;", page.Sql, sqlWhere);
            }

            #endregion

            if (string.IsNullOrEmpty(page.TableName))
                page.TableName = GetTableName(type);

            if (string.IsNullOrEmpty(page.OrderBy))
                page.OrderBy = page.KeyFiled; //默认以key排序

            // ROW_NUMBER always numbers by KeyFiled while OrderBy only sorts the selected window,
            // so a different OrderBy reorders rows within a page but does not change which rows
            // fall on it.
            return
            string.Format(@"SELECT {0} ", page.ShowField) + //无Sql,IsWhereTwo为字符型
                string.Format("FROM (SELECT ROW_NUMBER() OVER(ORDER BY {0}  ) AS ROW_NUMBER,", page.KeyFiled) +
                string.Format("{0} FROM {1} {2} ", page.ShowField, page.TableName, sqlWhere) +
                string.Format(" ) Tab WHERE ROW_NUMBER BETWEEN {0} AND {1} ORDER BY {2};", rowNoStart, rowNoEnd, page.OrderBy) +
                string.Format(" SELECT COUNT(0) AS DataCount FROM {0} {1};", page.TableName, sqlWhere) + "";
        }
        #endregion

        #endregion

        /// <summary>
        /// 查找某表，某字段是否存在
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="tableName"></param>
        /// <param name="columnName"></param>
        /// <returns></returns>
        public static bool GetColumnExist(this IDbConnection connection, string tableName, string columnName)
        {
            try
            {
                var dt = connection.Query<object>("PRAGMA table_info(" + tableName + ")").Cast<IDictionary<string, object>>();
                // A row counts as a match when any of its values, not only the name value, equals
                // columnName ignoring case.
                return dt.Any(c => c != null && c.Values.Any(value => value != null && string.Equals(value.ToString(), columnName, StringComparison.OrdinalIgnoreCase)));
            }
            catch
            {
                return false;
            }
        }
        #region 数据集及合计
        public static int Count<T>(this IDbConnection connection, object param = null, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            var type = typeof(T);

            IDictionary<string, object> argsDict = null;
            var sb = new StringBuilder();

            if (param != null)
            {
                argsDict = PackingObjToDict(param);
            }

            // The table name is bracketed, and conditions from param are appended the same way as
            // in QueryList.
            sb.Append("SELECT COUNT(0) FROM [" + GetTableName(type) + "]");

            if (argsDict != null && argsDict.Any())
            {
                sb.Append(BuildConditionSql(argsDict, argsDict.Keys));
            }

            // Convert.ToInt32 accepts both the long that SQLite returns for COUNT and SQL Server's
            // int.
            return Convert.ToInt32(connection.ExecuteScalar(sb.ToString(), argsDict, transaction, commandTimeout));
        }

        /// <summary>
        /// 执行sql,获取记录总数,针对某些复杂的关联查询
        /// </summary>
        /// <param name="sql"></param>
        /// <param name="param"></param>
        /// <returns></returns>
        public static int Count(this IDbConnection connection, string sql, object param = null, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            IDictionary<string, object> argsDict = null;
            var sb = new StringBuilder();

            if (param != null)
            {
                argsDict = PackingObjToDict(param);
            }

            // sql must be a complete counting select with no where of its own, since the generated
            // clause is appended after it.
            sb.Append(sql);

            if (argsDict != null && argsDict.Any())
            {
                sb.Append(BuildConditionSql(argsDict, argsDict.Keys));
            }

            return Convert.ToInt32(connection.ExecuteScalar(sb.ToString(), argsDict, transaction, commandTimeout));
        }

        /// <summary>
        /// 求和
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="field">求和字段</param>
        /// <param name="conditions">以字符串表示的查询条件</param>
        /// <returns></returns>
        public static TResult Sum<T, TResult>(this IDbConnection connection, string fields, string conditions, object param = null, IDbTransaction transaction = null, int? commandTimeout = null) where T : class
        {
            var type = typeof(T);
            // fields and conditions are placed into the SQL text as given; param binds any
            // placeholders in conditions directly, without condition rewriting.
            var sb = new StringBuilder("SELECT SUM(" + fields + ") FROM [" + GetTableName(type) + "]");

            if (!string.IsNullOrEmpty(conditions))
                sb.Append(" where " + conditions + ";");

            var result = connection.ExecuteScalar(sb.ToString(), param, transaction, commandTimeout);
            // A null or DBNull sum, as when no row matches, yields default(TResult); otherwise the
            // boxed value is unboxed, so TResult must be exactly the type the provider returns,
            // such as long or double for SQLite.
            return result == null || result is DBNull ? default(TResult) : (TResult)result;
        }
        #endregion

        #region T-SQL+SQLITE执行SQL,比如更新，删除等
        public static int Execute(this IDbConnection connection, string sql, IDbTransaction transaction = null, int? commandTimeout = null)
        {
            // Resolves to Dapper's Execute, since this overload cannot take a connection as its
            // second argument; returns Dapper's affected-row count.
            return connection.Execute(sql, connection, transaction, commandTimeout);
        }
        #endregion

        #region 事务

        /// <summary>
        /// 在事务中执行操作
        /// </summary>
        /// <param name="connection"></param>
        /// <param name="action"></param>
        /// <param name="isolation"></param>
        public static void ExecTransaction(this IDbConnection connection, Action<IDbConnection, IDbTransaction> action, IsolationLevel isolation = IsolationLevel.ReadCommitted)
        {
            // A connection that is not a DbConnection fails here with a null reference before
            // action runs; the connection must already be open.
            DbTransaction tran = (connection as DbConnection).BeginTransaction(isolation);
            try
            {
                // action must pass tran to every command it runs; SqlClient rejects commands on a
                // connection with a pending local transaction that lack it.
                action(connection, tran);
                if (tran != null)
                {
                    tran.Commit();
                    // Clearing tran after a successful commit keeps the catch block from calling
                    // Rollback on a committed transaction.
                    tran = null;
                }
            }
            catch (Exception ex)
            {
                // A failure in action or in Commit rolls back and rethrows the same exception
                // object.
                if (tran != null)
                    tran.Rollback();
                throw ex;
            }
        }

        /// <summary>
        /// 在事务中执行操作并返回结果
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="connection"></param>
        /// <param name="func"></param>
        /// <param name="isolation"></param>
        /// <returns></returns>
        public static T ExecTransaction<T>(this IDbConnection connection, Func<IDbConnection, IDbTransaction, T> func, IsolationLevel isolation = IsolationLevel.ReadCommitted)
        {
            // Same commit and rollback rules as the Action overload; the result is returned only
            // after a successful commit.
            DbTransaction tran = (connection as DbConnection).BeginTransaction(isolation);
            try
            {
                var result = func(connection, tran);
                if (tran != null)
                {
                    tran.Commit();
                    tran = null;
                }
                return result;
            }
            catch (Exception ex)
            {
                if (tran != null)
                    tran.Rollback();
                throw ex;
            }
        }

        #endregion

        #region Private Methods

        #region 表名,操作字段处理

        /// <summary>
        /// 获取对象映射表名
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private static string GetTableName(Type type)
        {
            string tableName = string.Empty;

            if (!tableNameMap.TryGetValue(type, out tableName))
            {
                // A TableAttribute, searched including inherited ones, supplies the name;
                // otherwise the type's short name is used, so class Person maps to table Person.
                var tableAttr = type.GetCustomAttributes(typeof(TableAttribute), true).FirstOrDefault() as TableAttribute;

                if (tableAttr == null)
                    tableName = type.Name;
                else
                    tableName = tableAttr.TableName;

                tableNameMap[type] = tableName;
            }

            return tableName;
        }


        /// <summary>
        /// 获取模型主键名称
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private static string GetPrimaryKey(Type type)
        {
            // The key map is filled only as a side effect of scanning properties, so the insert
            // list is requested first; if that scan finds no IsPKey property the next check
            // throws.
            if (!pKeyNameMap.ContainsKey(type))                GetPropertyNames(type);
            if (!pKeyNameMap.ContainsKey(type))                throw new Exception("[" + type.Name + "]未设置主键");

            return pKeyNameMap[type];
        }
        #endregion

        #region 获取模型属性
        /// <summary>
        /// 排除新增（0）或更新（1），获取实体类可读属性
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private static List<string> GetPropertyNames(Type type, int flag = 0)
        {
            // Cache key example: flag 0 on MyApp.Person gives "MyApp.Person_Ins"; any nonzero flag
            // is treated as update.
            var funcName = flag == 0 ? type.FullName + "_Ins" : type.FullName + "_Ups";

            List<string> paremeterNames;

            if (!paramNameCache.TryGetValue(funcName, out paremeterNames)) //以新增或更新为条件筛选
            {
                paremeterNames = new List<string>();

                // Only public instance properties with a public getter are considered.
                var properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.GetGetMethod(false) != null);

                foreach (var property in properties)
                {
                    var propertyAttr = property.GetCustomAttributes(typeof(PropertyAttribute), true).FirstOrDefault() as PropertyAttribute;

                    if (flag == 0) //新增
                    {
                        // Insert keeps a property with no PropertyAttribute, or one whose Ignore
                        // is neither Insert nor InsertAndUpdate and whose IsInc is false; update
                        // applies the same test with Update.
                        if (propertyAttr == null ||
                            (propertyAttr.Ignore != DbIgnore.Insert
                            && propertyAttr.Ignore != DbIgnore.InsertAndUpdate
                            && propertyAttr.IsInc == false))
                            paremeterNames.Add(property.Name);
                    }
                    else //更新
                    {
                        if (propertyAttr == null ||
                            (propertyAttr.Ignore != DbIgnore.Update
                            && propertyAttr.Ignore != DbIgnore.InsertAndUpdate
                            && propertyAttr.IsInc == false))
                            paremeterNames.Add(property.Name);
                    }

                    // The key is recorded whether or not the property made it into the list; with
                    // several IsPKey properties the last one met wins.
                    if (propertyAttr != null && propertyAttr.IsPKey)
                    {
                        pKeyNameMap[type] = property.Name;
                    }
                }

                paramNameCache[funcName] = paremeterNames;
            }

            return paremeterNames;
        }
        #endregion

        #region 组织参数,处理SQL

        /// <summary>
        /// 获取对象映射表名
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        private static string BuildSqlStart(Type type, string sql, int falg = 0)
        {
            // Only text that starts with lowercase "where" after trimming spaces is expanded:
            // "where Id = @Id" on Person becomes "select  * from Person where Id = @Id", and with
            // falg 1 "top 1" is inserted after select.
            if (sql.Trim(' ').StartsWith("where".ToLower()))
            {
                var topOne = falg == 0 ? "" : " top 1 ";
                return "select " + topOne + " * from " + GetTableName(type) + " " + sql;
            }
            return sql;
        }

        /// <summary>
        /// 把对象转换成字典
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private static IDictionary<string, object> ToDictionary(object obj)
        {
            // Null yields null, which callers treat as having no conditions.
            if (obj == null)
                return null;


            IDictionary<string, object> dict = new Dictionary<string, object>();

            if (obj is IDictionary<string, object>)
            {
                // An IDictionary<string, object> is returned as the same instance, so later
                // rewriting changes the caller's dictionary.
                dict = (IDictionary<string, object>)obj;
            }
            else if (obj is Hashtable)
            {
                var hashTable = (Hashtable)obj;
                foreach (DictionaryEntry h in hashTable)
                {
                    // Hashtable keys are turned into strings; Add throws if two keys give the same
                    // string.
                    dict.Add(h.Key.ToString(), h.Value);
                }
            }
            else
            {
                // Any other object contributes each public property by name, so new { Age = 30 }
                // yields the entry Age = 30.
                var properties = obj.GetType().GetProperties();
                foreach (PropertyInfo p in properties)
                {
                    dict.Add(p.Name, p.GetValue(obj, null));
                }
            }

            return dict;
        }

        /// <summary>
        /// 封装对象转换成字典.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private static IDictionary<string, object> PackingObjToDict(object obj)
        {
            var argsDict = ToDictionary(obj);

            if (argsDict == null)
                return null;

            // Each value is replaced under its own key, which leaves the key count unchanged, so
            // indexing with ElementAt stays aligned through the loop.
            for (int i = 0; i < argsDict.Count; i++)
            {
                //如果字典值是非一级租型,则DAL进行自动处理仅等于和IN条件,其余类型自行处理包含至字典,包括and拆分
                var argDic = argsDict.ElementAt(i);

                // Keys with the prefix and values that are already conditions are kept as they
                // are.
                if (argDic.Key.StartsWith(upset_prefix) 
                    || argDic.Value is SqlBaseCondition || argDic.Value is SqlBaseCondition[])
                {
                    continue;
                }

                // A collection other than a string becomes an IN condition and anything else an
                // equality condition: new { Id = new[] { 1, 2 }, Name = "a" } gives Id as In and
                // Name as Equal.
                if (IsAssemble(argDic.Value))
                    argsDict[argDic.Key] = SCBuild.In(argDic.Value);
                else
                    argsDict[argDic.Key] = SCBuild.Equal(argDic.Value);
            }

            return argsDict;
        }
        /// <summary>
        /// 创建SQL附加条件,
        /// 字典参数不应该为空,本方法用于DELETE、SELECT和UPDATE操作时对原SQL附加.
        /// </summary>
        /// <param name="dictPar">字典参数集,并返回与SQL相付的参数对</param>
        /// <param name="whereFields">参数添加注入的原SQL附加条件字段</param>
        /// <returns></returns>
        private static string BuildConditionSql(IDictionary<string, object> dictPar, IEnumerable<string> whereFields)
        {
            // Field names are copied to an array first because BuildSqlPart adds and removes
            // dictionary entries during the loop, and callers pass the live Keys collection.
            var fieldNames = whereFields.ToArray();
            if (dictPar.Count <= 0 || fieldNames.Length == 0)
                return string.Empty;

            // index is shared by reference across all fields, so generated names run __Param__1,
            // __Param__2 and so on without repeats within one clause; it restarts at 1 on each
            // call.
            var index = 0;

            var customSql = " where ";
            for (int i = 0; i < fieldNames.Length; i++)
            {
                string field = fieldNames.ElementAt(i);
                var args = dictPar[field];

                // Values that are not conditions, such as prefixed keys, add no SQL and stay in
                // the dictionary.
                if (args is SqlBaseCondition) //操作类型---1
                {
                    customSql += BuildSqlPart(dictPar, (SqlBaseCondition)args, field, ref index);
                }
                else if (args is SqlBaseCondition[]) //操作类型--->2
                {
                    // An array of conditions on one field is joined with and, for example a lower
                    // and an upper bound on Age.
                    var conditions = args as SqlBaseCondition[];
                    foreach (SqlBaseCondition item in conditions)
                    {
                        customSql += BuildSqlPart(dictPar, item, field, ref index);
                    }
                }
            }

            // Every part ends in " and", so the last three characters are cut: for a condition
            // whose SqlOpt is "=", " where  Age = @__Param__1 and" becomes " where  Age =
            // @__Param__1 ".
            customSql = customSql.Remove(customSql.Length - 3, 3);

            return customSql;
        }

        /// <summary>
        /// 生成指定操作字段的SQL条件
        /// </summary>
        /// <param name="dictPar"></param>
        /// <param name="baseCond"></param>
        /// <param name="field"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private static string BuildSqlPart(IDictionary<string, object> dictPar, SqlBaseCondition baseCond, string field, ref int index)
        {
            char mark = '@';
            string sbd = string.Empty;

            //需要解决重复参数问题及更新时参数单位问题
            string keyName = string.Empty;

            // Text conditions get no generated name, so they do not advance index.
            if (!(baseCond is SqlTextCondition))
            {
                keyName = string.Format("{0}{1}", sqlParamPrefix, ++index);
            }

            if (baseCond is SqlBasicCondition)
            {
                // Parameters are written with a '@' mark, for example "Age = @__Param__1".
                sbd = string.Format(" {0} {1} {2}{3} and", field, baseCond.SqlOpt, mark, keyName);
                // The value is stored under the generated name, which replaces the field name in
                // the parameter set.
                dictPar.Add(keyName, ((SqlBasicCondition)baseCond).Value);
            }
            else if (baseCond is SqlInCondition)
            {
                sbd = string.Format(" {0} {1} {2}{3} and", field, baseCond.SqlOpt, mark, keyName);
                // The collection is bound as one parameter value, which Dapper expands into a list
                // when the SQL uses it after in.
                dictPar.Add(keyName, ((SqlInCondition)baseCond).Value);
            }
            else if (baseCond is SqlLikeCondition)
            {
                sbd = string.Format(" {0} {1} {2}{3} and", field, baseCond.SqlOpt, mark, keyName);
                // The value is wrapped in % on both sides, so "ab" matches any text containing ab.
                dictPar.Add(keyName, string.Format("%{0}%", ((SqlLikeCondition)baseCond).Value));
            }
            else if (baseCond as SqlBtCondition != null)
            {
                // A range uses two parameters with suffixes __1 and __2, for example
                // "@__Param__3__1 and @__Param__3__2".
                sbd = string.Format(" {0} {1} {2}{3}__1 and {4}{5}__2 and", field, baseCond.SqlOpt, mark, keyName, mark, keyName);
                dictPar.Add(keyName + "__1", ((SqlBtCondition)baseCond).Value1);
                dictPar.Add(keyName + "__2", ((SqlBtCondition)baseCond).Value2);
            }
            else if (baseCond as SqlTextCondition != null)
            {
                var condi = baseCond as SqlTextCondition;
                // SqlWhere is copied into the clause verbatim, and the condition's Parameters
                // object is flattened into the same dictionary; Add throws if one of its names is
                // already present, such as a field still waiting to be processed.
                sbd = " " + condi.SqlWhere + " and";

                //参数添加至字典
                if (condi.Parameters != null)
                {
                    var paramDict = ToDictionary(condi.Parameters);

                    foreach (var p in paramDict)
                    {
                        dictPar.Add(p.Key, p.Value);
                    }
                }
            }

            //解析完成后移除相应字段
            dictPar.Remove(field);
            // The field key was removed just before this, so only generated names, text-condition
            // parameters and unprocessed keys remain for Dapper.
            return sbd;
        }
        #endregion

        /// <summary>
        /// 检查指定对象是否为复杂类型(数组、IEnumerable集合及其实现的对象)
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        private static bool IsAssemble(object obj)
        {
            // Strings are excluded because they implement IEnumerable; a byte[] or List<int> still
            // counts as a collection.
            return obj is System.Collections.IEnumerable && !(obj is string);
        }

        #endregion
    }
}
