using System;
using System.Collections.Generic;
using System.Data;

namespace JalriMex.ERP.IDAL
{
    /// <summary>
    /// 本地数据库访问接口
    /// </summary>
    public interface IBaseDAL
    {
        /// <summary>
        /// 执行SQL，返回影响行数
        /// </summary>
        int Execute(string sql, object param = null);

        /// <summary>
        /// 在事务中执行操作
        /// </summary>
        void ExecTransaction(Action<IDbConnection, IDbTransaction> action, IsolationLevel isolation = IsolationLevel.ReadCommitted);

        /// <summary>
        /// 执行SQL，返回单个值
        /// </summary>
        object Get(string sql, object param = null);

        /// <summary>
        /// 取得已打开的数据库连接
        /// </summary>
        IDbConnection GetConnection();

        /// <summary>
        /// 查询 DataTable
        /// </summary>
        DataTable GetDataTable(string sql);

        /// <summary>
        /// 按条件取一个实体
        /// </summary>
        T GetItem<T>(object param);

        /// <summary>
        /// 新增实体
        /// </summary>
        int Insert<TModel>(TModel model) where TModel : class;

        /// <summary>
        /// 按条件查询实体表
        /// </summary>
        IEnumerable<TResult> QueryList<TResult>(object param = null);

        /// <summary>
        /// 按SQL查询
        /// </summary>
        IEnumerable<TResult> QueryList<TResult>(string sql, object param);

        /// <summary>
        /// 按主键更新实体
        /// </summary>
        bool Update<TModel>(TModel model) where TModel : class;
    }
}
