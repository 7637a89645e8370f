/*
 * Implements IBaseDAL as one data-access object whose methods take the entity type per call, over
 * local SQLite database files. Each method gets a newly opened connection from GetConnection and
 * forwards the SQL, parameters and stored timeout to an IDbConnection extension. It disposes that
 * connection on return. QueryList with a live transaction is the one case that reuses the
 * transaction's connection instead. The FlagDbType given to the constructor picks one of four
 * files, and the path properties throw when the file is missing.
 */
using Dapper;
using IDAL;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Data.SQLite;

namespace DAL
{
    /// <summary>
    /// Because every interface method is generic per call, one instance serves any entity type
    /// stored in the chosen database.
    /// </summary>
    public class BaseDALNew : IBaseDAL
    {
        private static readonly string _baseDirectory = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Instance property that reopens Setting.ini on every access; only the exact value "1"
        /// under LoginType/IsDemo gives true, and a missing file or key gives false.
        /// </summary>
        public bool _IsDemo
        {
            get
            {
                var root = AppDomain.CurrentDomain.BaseDirectory;
                IniUtils ini = new IniUtils(root + "Setting.ini");
                string IsDemo = ini.GetValue("LoginType", "IsDemo");

                return IsDemo == "1";
            }
        }
        private readonly FlagDbType _dbType;
        /// <summary>
        /// Passed to the CRUD, query, count and sum extension calls; the ExecTransaction overloads
        /// and VACUUM do not receive it.
        /// </summary>
        private readonly int _commandTimeout;
        private readonly string _connection = String.Empty;

        /// <summary>
        /// type selects the database file that every method opens; commandTimeout defaults to 300.
        /// </summary>
        public BaseDALNew(FlagDbType type, string connection = null, int commandTimeout = 300)
        {
            _dbType = type;
            _commandTimeout = commandTimeout;
            _connection = connection;
        }

        #region 实现IBaseDAL接口
        public virtual int Insert<TModel>(TModel model) where TModel : class, new()
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.Insert(model, null, _commandTimeout);
            }
        }

        /// <summary>
        /// The whole list goes through BatchInsert on one connection, with the fixed value 200 as
        /// its second argument.
        /// </summary>
        public virtual long Insert<TModel>(IEnumerable<TModel> list) where TModel : class, new()
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.BatchInsert(list, 200, null, _commandTimeout);
            }
        }

        /// <summary>
        /// Not virtual, like Delete(model), both Count methods and the transaction-aware QueryList,
        /// so subclasses cannot override these.
        /// </summary>
        public bool UpdatePart<TModel>(TModel model) where TModel : class, new()
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.Update(model, null, _commandTimeout);
            }
        }


        public bool Delete<TModel>(TModel model) where TModel : class, new()
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.Delete(model, null, _commandTimeout);
            }
        }

        /// <summary>
        /// Calls Delete&lt;T&gt; with no model or SQL, only a null transaction and the timeout.
        /// </summary>
        public virtual bool Delete<T>()
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.Delete<T>(null, _commandTimeout);
            }
        }

        /// <summary>
        /// Raw SQL delete; the bool result comes from the extension.
        /// </summary>
        public virtual bool Delete(string sql)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.Delete(sql, null, _commandTimeout);
            }
        }

        /// <summary>
        /// A transaction passed here runs on its own connection, which the caller keeps and disposes.
        /// </summary>
        public IEnumerable<T> QueryList<T>(string sql, object param = null, IDbTransaction transaction = null) where T : class, new()
        {
            // Both checks are needed: only then does the query run inside the caller's
            // transaction, and nothing is disposed here.
            if (transaction != null && transaction.Connection != null)
            {
                return transaction.Connection.QueryList<T>(sql, param, transaction, _commandTimeout);
            }
            // Otherwise a fresh connection is opened, and the transaction passed on is either null
            // or has no connection.
            using (IDbConnection conn = GetConnection())
            {
                return conn.QueryList<T>(sql, param, transaction, _commandTimeout);
            }
        }

        /// <summary>
        /// sort is passed as its own argument next to the SQL and parameters.
        /// </summary>
        public virtual IEnumerable<T> QueryList<T>(string sql, object param, string sort) where T : class, new()
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.QueryList<T>(sql, param, sort, null, _commandTimeout);
            }
        }

        /// <summary>
        /// No SQL text is given: the filter object, the order string and the column list (default
        /// "*") are all the extension receives.
        /// </summary>
        public virtual IEnumerable<T> QueryList<T>(object whereObj = null, string orderStr = null, string selectFields = "*") where T : class, new()
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.QueryList<T>(whereObj, orderStr, selectFields, null, _commandTimeout);
            }
        }

        /// <summary>
        /// pcp carries the paging settings and param the filter values; the PageData&lt;T&gt; comes
        /// back from the extension.
        /// </summary>
        public virtual PageData<T> PageList<T>(PageParameters pcp, object param) where T : class, new()
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.PageList<T>(pcp, param, null, _commandTimeout);
            }
        }

        /// <summary>
        /// Unlike the other generic methods, TModel has no class constraint here, so it can also be
        /// a value type or string for single-value reads.
        /// </summary>
        public virtual TModel QueryModel<TModel>(string sql, object param = null)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.QueryModel<TModel>(sql, param, null, null, _commandTimeout);
            }
        }


        /// <summary>
        /// TModel is the type argument for the scalar extension; the value is returned as object
        /// for the caller to cast.
        /// </summary>
        public virtual object ExecuteScalar<TModel>(string sql, object param = null) where TModel : class, new()
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.ExecuteScalar<TModel>(sql, param, null, _commandTimeout);
            }
        }

        /// <summary>
        /// Counts TModel rows, using param as the filter object.
        /// </summary>
        public int Count<TModel>(object param = null) where TModel : class, new()
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.Count<TModel>(param, null, _commandTimeout);
            }
        }

        public int Count(string sql, object param = null)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.Count(sql, param, null, _commandTimeout);
            }
        }

        /// <summary>
        /// Sums field over the TModel rows limited by sqlWhere, converted to TResult by the
        /// extension.
        /// </summary>
        public virtual TResult Sum<TModel, TResult>(string field, string sqlWhere, object param = null) where TModel : class, new()
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.Sum<TModel, TResult>(field, sqlWhere, param, null, _commandTimeout);
            }
        }

        /// <summary>
        /// The delegate receives the open connection and a transaction at the given isolation
        /// (ReadCommitted by default). The connection is disposed once the extension returns, so
        /// all work must happen inside the delegate.
        /// </summary>
        public virtual void ExecTransaction(Action<IDbConnection, IDbTransaction> action, IsolationLevel isolation = IsolationLevel.ReadCommitted)
        {
            using (IDbConnection conn = GetConnection())
            {
                conn.ExecTransaction(action, isolation);
            }
        }

        public virtual T ExecTransaction<T>(Func<IDbConnection, IDbTransaction, T> func, IsolationLevel isolation = IsolationLevel.ReadCommitted)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.ExecTransaction(func, isolation);
            }
        }

        public virtual BaseResult ExecTransaction(Func<IDbConnection, IDbTransaction, BaseResult> func, IsolationLevel isolation = IsolationLevel.ReadCommitted)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.ExecTransaction(func, isolation);
            }
        }


        /// <summary>
        /// Runs strSqls with param through the transaction extension, without isolation or timeout
        /// arguments.
        /// </summary>
        public virtual int ExecTransaction(string strSqls, object param = null)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.ExecTransaction(strSqls, param);
            }
        }


        /// <summary>
        /// Runs SQLite's VACUUM, which rebuilds the database file; the cast supplies the
        /// SQLiteConnection that SQLiteCommand needs.
        /// </summary>
        public virtual int VACUUM()
        {
            using (IDbConnection conn = GetConnection())
            {
                return new SQLiteCommand() { Connection = conn as SQLiteConnection, CommandText = "VACUUM" }.ExecuteNonQuery();
            }
        }
        #endregion

        #region 数据库相关
        /// <summary>
        /// Path rebuilt and existence checked on every read, so a missing main database makes each
        /// GetConnection throw.
        /// </summary>
        private string yposmain
        {
            get
            {
                _yposmain = Path.Combine(_baseDirectory, "Data\\yposmain.db");
                if (!File.Exists(_yposmain))
                {
                    throw new Exception("未找到数据库，请重新安装");
                }
                return _yposmain;
            }
        }

        /// <summary>
        /// Static, so shared by every BaseDALNew instance; it only holds the last computed path.
        /// </summary>
        private static string _yposmain;

        private string yposbill
        {
            get
            {
                _yposbill = Path.Combine(_baseDirectory, "Data\\yposbill.db");
                if (!File.Exists(_yposbill))
                {
                    throw new Exception("未找到数据库，请重新安装");
                }

                return _yposbill;
            }
        }

        private static string _yposbill;

        /// <summary>
        /// Computed once and cached in the static field; the existence check still runs on every
        /// read.
        /// </summary>
        private string sqlitebase
        {
            get
            {
                if (_sqlitebase == null)
                {
                    _sqlitebase = Path.Combine(_baseDirectory, "Data\\poslite.db");
                }

                if (!File.Exists(_sqlitebase))
                {
                    throw new Exception("未找到数据库，请重新安装");
                }

                return _sqlitebase;
            }
        }

        private static string _sqlitebase;

        /// <summary>
        /// Returns an opened connection that the caller must dispose; every method here does so
        /// through using.
        /// </summary>
        private IDbConnection GetConnection()
        {
            IDbConnection result = null;
            switch (_dbType)
            {
                case FlagDbType.sqlite://主数据库POS
                    result = new SQLiteConnection("Data Source=" + this.yposmain + ";Initial Catalog=sqlite;");
                    break;
                case FlagDbType.sqliteyposbill://交易记录库
                    result = new SQLiteConnection("Data Source=" + this.yposbill + ";Initial Catalog=sqlite;");
                    break;
                case FlagDbType.tempbase://临时数据库
                    // The Temp path is used as it is, with no existence check, unlike the other
                    // cases.
                    result = new SQLiteConnection("Data Source=" + Path.Combine(_baseDirectory, "Data\\Temp\\poslite.db") + ";Initial Catalog=sqlite;");
                    break;
                case FlagDbType.sqlitebase://基础数据库
                    result = new SQLiteConnection("Data Source=" + this.sqlitebase + ";Initial Catalog=sqlite;");
                    break;
            }


            // A newly built connection is always Closed, so Open runs every time; an open failure
            // becomes a plain Exception, and the original error is not attached.
            if (result.State == ConnectionState.Closed)
            {
                try
                {
                    result.Open();
                }
                catch
                {
                    throw new Exception("数据库异常，未能打开数据库");
                }
            }

            return result;
        }
        #endregion
    }
}
