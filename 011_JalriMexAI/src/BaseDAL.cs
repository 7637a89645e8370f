/*
 * Gives the program SQL Server data access through extension methods on IDbConnection (Dapper and
 * SqlMapperExtensions). Each public method opens its own connection through GetConnection, makes
 * one call, and disposes the connection before returning. Most calls use the shared 180-second
 * command timeout. Multi-statement writes run in a transaction, either built here in BatchInsert
 * or through the ExecTransaction extension, whose failures come back as an exception string
 * instead of being thrown. The timeout is the only state kept between calls, so the methods can be
 * called in any order.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Dapper;

namespace JalriMex.AI
{
	/// <summary>
	/// 数据访问类
	/// </summary>
	public class BaseDAL : BaseUtil,IBaseDAL
	{
		/// <summary>
		/// 批量插入，使用事务
		/// </summary>
		/// <typeparam name="TModel"></typeparam>
		/// <param name="list">插入列表</param>
		/// <returns>成功行数</returns>
		public int BatchInsert<TModel>(System.Collections.Generic.IEnumerable<TModel> list)
           where TModel : class, new()
        {
            // The using block disposes the connection whether the insert committed or rolled back.
            using (IDbConnection conn = GetConnection())
            {
                int rows = 0;
                // BeginTransaction needs an open connection, which GetConnection always returns or
                // else throws.
                var trans = conn.BeginTransaction();
                try
                {
                    // rows is assigned only when BatchInsert returns. On any exception the
                    // rollback below runs and the caller gets 0 rather than an exception.
                    rows = conn.BatchInsert<TModel>(list, trans, 500, _commandTimeout);
                    trans.Commit();
                }
                catch
                {
                    trans.Rollback();
                }
                return rows;
            }

        }

        /// <summary>
        /// 获取数据数量
        /// </summary>
        /// <param name="param">参数</param>
        /// <returns>数据数量</returns>
        public int Count<TModel>(object param = null)
            where TModel : class, new()
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.Count<TModel>(param, commandTimeout: _commandTimeout);
            }
        }

		/// <summary>
		/// 删除
		/// </summary>
		/// <param name="model">条件实体</param>
		/// <returns></returns>
		public bool Delete<TModel>(TModel model)
			where TModel : class, new()
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.Delete<TModel>(model, commandTimeout: _commandTimeout);
            }
        }


		/// <summary>
		/// 执行事务
		/// </summary>
		/// <param name="action">实体执行内容委托</param>
		/// <returns>结果</returns>
		public BaseResult ExecTransaction(Action<IDbConnection, IDbTransaction> action)
		{
			using (IDbConnection conn = GetConnection())
            {
                BaseResult result = new BaseResult();
                // A non-empty string means the action failed and was rolled back. The text is
                // logged and added to Message so the caller can see why; an empty or null string
                // counts as success.
                var exceptionStr = conn.ExecTransaction(action, IsolationLevel.ReadCommitted);
                if (!string.IsNullOrEmpty(exceptionStr))
                {
                    Log.Info($"ExecTransaction=>Rollback=>Exception=>" + exceptionStr);
                    result.Success = false;
                    result.Message.Add(exceptionStr);
                    return result;
                }
                result.Success = true;
                return result;
            }
		}

		/// <summary>
		/// 执行SQL返回object
		/// </summary>
		/// <param name="sql">sql语句</param>
		/// <returns>执行结果</returns>
		public object Get(string sql, object param = null)
		{
			using (IDbConnection conn = GetConnection())
            {
                // ExecuteScalar yields only the first column of the first row, so a query
                // returning many rows still gives one value.
                return SqlMapperExtensions.ExecuteScalar(conn, sql, param, null, _commandTimeout);
            }
		}

		/// <summary>
		/// 执行sql返回DataTable
		/// </summary>
		/// <param name="sql">sql语句</param>
		/// <returns>数据表</returns>
		public DataTable GetDataTable(string sql)
		{
            using (IDbConnection conn = GetConnection())
            {
                return conn.GetDataTable(sql, commandTimeout: _commandTimeout);
            }
		}

		/// <summary>
		/// 执行sql返回DataSet
		/// </summary>
		/// <param name="sql">SQL语句</param>
		/// <returns>数据集</returns>
		public DataSet GetDataSet(string sql)
		{
            using (IDbConnection conn = GetConnection())
            {
                return conn.GetDataSet(sql, commandTimeout: _commandTimeout);
            }
		}

		/// <summary>
		/// 获取单个实体
		/// </summary>
		/// <typeparam name="T">实体类型</typeparam>
		/// <param name="param">对象属性与数据表列对应条件</param>
		/// <returns>实体</returns>
		public T GetItem<T>(object param)
		{
            using (IDbConnection conn = GetConnection())
            {
                // No command timeout is passed here, unlike the other queries in this class.
                return conn.QueryModel<T>(param);
            }
		}

		/// <summary>
		/// 插入
		/// </summary>
		/// <param name="model">插入实体</param>
		/// <returns>自增长ID</returns>
		public int Insert<TModel>(TModel model)
			where TModel : class, new()
		{
			using (IDbConnection conn = GetConnection())
            {
                // Returns whatever the Insert extension yields, which the summary above describes
                // as the new auto-increment ID.
                return conn.Insert<TModel>(model, commandTimeout: _commandTimeout);
            }
		}

		/// <summary>
		/// 返回分页列表
		/// </summary>
		/// <typeparam name="TResult">每行实体</typeparam>
		/// <param name="parameters">分页参数</param>
		/// <param name="param">附加参数</param>
		/// <returns>分页列表数据</returns>
		public PageData<TResult> PageList<TResult>(PageParameters parameters, object param)
			where TResult : class, new()
		{
			using (IDbConnection conn = GetConnection())
            {
                return conn.PageList<TResult>(parameters, param, commandTimeout: _commandTimeout);
            }
		}

		/// <summary>
		/// 返回实体
		/// </summary>
		/// <typeparam name="TResult">实体类型</typeparam>
		/// <param name="param">附加参数</param>
		/// <returns>结果列表</returns>
		public System.Collections.Generic.IEnumerable<TResult> QueryList<TResult>(object param = null)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.QueryList<TResult>(param, commandTimeout: _commandTimeout);
            }
        }

		/// <summary>
		/// 返回实体集合(使用此方法需要注册SqlMapper.AddTypeHandler(新的TypeHandler继承SqlMapper.Typehandler<T>))
		/// </summary>
		/// <typeparam name="TResult">实体类型</typeparam>
		/// <param name="sql">执行SQL语句</param>
		/// <returns>结果列表</returns>
		public System.Collections.Generic.IEnumerable<TResult> QueryList<TResult>(string sql)
		{
			using (IDbConnection conn = GetConnection())
            {
                return conn.QueryList<TResult>(sql, commandTimeout: _commandTimeout);
            }
		}


		/// <summary>
		/// 存储过程 ExecProcedure("SP_ProduceInfo_Salable_Update", new { wmsid });
		/// </summary>
		/// <param name="proceName">存储过程名</param>
		/// <param name="param">参数</param>
		public void ExecProcedure(string proceName, object param = null)
		{
			using (IDbConnection connection = GetConnection())
            {
                var exceptionStr = connection.ExecTransaction((conn, tran) =>
                {
                    // The procedure runs inside a ReadCommitted transaction, so its changes commit
                    // or roll back together. A failure is only logged and the method returns
                    // normally either way, so callers cannot tell from the call whether it ran.
                    conn.ExecProcedure(proceName, param, transaction: tran, commandTimeout: _commandTimeout);
                }, IsolationLevel.ReadCommitted);
                if (!string.IsNullOrEmpty(exceptionStr))
                {
                    Log.Info($"ExecProcedure=>Rollback=>Exception=>" + exceptionStr);
                }
            }
		}

		/// <summary>
		/// 执行SQL语句(用于修改与删除)
		/// </summary>
		/// <param name="sql">sql语句</param>
		/// <returns>受影响行数</returns>
		public int Execute(string sql)
		{
			using (IDbConnection conn = GetConnection())
            {
                // No parameters are passed and _commandTimeout is not applied to this call.
                return SqlMapperExtensions.Execute(conn, sql, null, true);
            }
		}

		/// <summary>
		/// 修改一个实体
		/// </summary>
		/// <param name="model">修改实体</param>
		/// <returns>是否成功</returns>
		public bool Update<TModel>(TModel model)
			where TModel : class, new()
		{
			using (IDbConnection conn = GetConnection())
            {
                return conn.Update<TModel>(model, commandTimeout: _commandTimeout);
            }
		}

        /// <summary>
        /// Timeout in seconds, as ADO.NET command timeouts are, passed by most methods here.
        /// </summary>
        private readonly int _commandTimeout = 180;
		private IDbConnection GetConnection()
		{
           
			// A new SqlConnection is built from DBConfig.constr on every call, so State is always
			// Closed and Open always runs. A failure to open propagates to the caller.
			IDbConnection sqlConn = new SqlConnection(DBConfig.constr);
            if (sqlConn.State == ConnectionState.Closed)
            {
                try
                {
                    sqlConn.Open();
                }
                catch (Exception e)
                {
                    throw e;
                }
            }
            return sqlConn;

		}

	}
}
