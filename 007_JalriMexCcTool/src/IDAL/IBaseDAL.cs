/*
 * Declares the data-access contract. It covers single-item, list and paged queries, raw SQL that
 * returns a DataTable, a scalar or an affected-row count, and a column-existence check. It also
 * covers generic insert, batch insert, update, delete and count, plus a transaction runner that
 * hands the caller's action a connection and a transaction.
 */
using System;
using System.Collections.Generic;
using System.Data;
using JalriMex.CcTool.Model;

namespace JalriMex.CcTool.IDAL
{
    /// <summary>
    /// 数据库访问接口
    /// </summary>
    public interface IBaseDAL
    {
        T GetItem<T>(object param);

        /// <summary>
        /// A string argument binds to this overload rather than the object overload below, so a
        /// filter object must not be passed as a string.
        /// </summary>
        IEnumerable<TResult> QueryList<TResult>(string sql);

        PageData<TResult> PageList<TResult>(PageParameters parameters, object param) where TResult : class, new();

        DataTable GetDataTable(string sql);

        object Get(string sql, object param = null);

        int Execute(string sql, object param = null);

        bool GetColumnExist(string tableName, string columnName);

        IEnumerable<TResult> QueryList<TResult>(object param = null);

        int BatchInsert<TModel>(IEnumerable<TModel> list) where TModel : class, new();

        int Insert<TModel>(TModel model) where TModel : class, new();

        bool Update<TModel>(TModel model) where TModel : class, new();

        bool Delete<TModel>(TModel model) where TModel : class, new();

        int Count<TModel>(object param = null) where TModel : class, new();

        /// <summary>
        /// The isolation level defaults to ReadCommitted when the caller does not name one.
        /// </summary>
        void ExecTransaction(Action<IDbConnection, IDbTransaction> action, IsolationLevel isolation = IsolationLevel.ReadCommitted);
    }
}
