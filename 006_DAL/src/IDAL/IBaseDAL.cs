/*
 * Contract for the data layer. The entity type argument picks the table for inserts, partial
 * updates, deletes, queries, paging, counts and sums. Transactions are run through callbacks that
 * get the connection and the open transaction, in an Action form, a generic Func form and a
 * BaseResult form, plus one that runs a whole SQL string.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Data;

namespace IDAL
{
    /// <summary>
    /// 数据库访问接口（实体类型按调用指定）
    /// </summary>
    public interface IBaseDAL
    {
        int Insert<TModel>(TModel model) where TModel : class, new();

        /// <summary>
        /// The list insert returns a long count, while the single insert returns an int.
        /// </summary>
        long Insert<TModel>(IEnumerable<TModel> list) where TModel : class, new();

        bool UpdatePart<TModel>(TModel model) where TModel : class, new();

        bool Delete<TModel>(TModel model) where TModel : class, new();

        /// <summary>
        /// Takes no entity value, so only the type argument decides what is deleted.
        /// </summary>
        bool Delete<T>();

        bool Delete(string sql);

        /// <summary>
        /// A string first argument binds to this SQL overload, so a where-object passed to the
        /// overload below must not be a string.
        /// </summary>
        IEnumerable<T> QueryList<T>(string sql, object param = null, IDbTransaction transaction = null) where T : class, new();

        IEnumerable<T> QueryList<T>(string sql, object param, string sort) where T : class, new();

        /// <summary>
        /// whereObj carries the conditions, orderStr the ordering and selectFields the column list,
        /// which defaults to "*".
        /// </summary>
        IEnumerable<T> QueryList<T>(object whereObj = null, string orderStr = null, string selectFields = "*") where T : class, new();

        PageData<T> PageList<T>(PageParameters pcp, object param) where T : class, new();

        TModel QueryModel<TModel>(string sql, object param = null);

        object ExecuteScalar<TModel>(string sql, object param = null) where TModel : class, new();

        int Count<TModel>(object param = null) where TModel : class, new();

        int Count(string sql, object param = null);

        TResult Sum<TModel, TResult>(string field, string sqlWhere, object param = null) where TModel : class, new();

        void ExecTransaction(Action<IDbConnection, IDbTransaction> action, IsolationLevel isolation = IsolationLevel.ReadCommitted);

        T ExecTransaction<T>(Func<IDbConnection, IDbTransaction, T> func, IsolationLevel isolation = IsolationLevel.ReadCommitted);

        BaseResult ExecTransaction(Func<IDbConnection, IDbTransaction, BaseResult> func, IsolationLevel isolation = IsolationLevel.ReadCommitted);

        int ExecTransaction(string strSqls, object param = null);

        int VACUUM();
    }
}
