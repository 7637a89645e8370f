/*
 * Gives typed data-access classes protected CRUD, query, count, sum and transaction helpers, each
 * bound to one model type and to one of several local SQLite database files. Each helper asks
 * GetConnection for a newly opened connection and passes the SQL, the parameters and the stored
 * timeout to an IDbConnection extension method. It then disposes the connection when the call
 * returns, so no connection is kept between helper calls. The FlagDbType given to the constructor
 * picks the database file. The path properties resolve that file under the Data folder next to the
 * application and throw when it is missing.
 */
using Dapper;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;

namespace DAL
{
    /// <summary>
    /// TModel is the entity used by the non-generic helpers (QueryList(string), QueryModel,
    /// ExecuteScalar, Count(object), Sum); the generic helpers take their own type argument
    /// instead.
    /// </summary>
    public class BaseDAL<TModel> where TModel : class, new()
    {
        /// <summary>
        /// Application folder, read once per closed generic type; every database path below is
        /// built from it.
        /// </summary>
        private static readonly String _baseDirectory = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Reads IsDemo under section LoginType from Setting.ini in the application folder on every
        /// access; only the exact value "1" gives true, so a missing file, a missing key or any
        /// other value gives false.
        /// </summary>
        public static bool _IsDemo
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
        /// and VACUUM do not pass it.
        /// </summary>
        private readonly int _commandTimeout;
        private readonly string _connection = String.Empty;

        /// <summary>
        /// type selects which database file GetConnection opens; commandTimeout defaults to 300.
        /// </summary>
        public BaseDAL(FlagDbType type, string connection = null, int commandTimeout = 300)
        {
            _dbType = type;
            _commandTimeout = commandTimeout;
            _connection = connection;
        }



        /// <summary>
        /// Inserts one entity on its own connection; the returned int comes straight from the
        /// Insert extension.
        /// </summary>
        protected virtual int Insert(TModel model)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.Insert(model, null, _commandTimeout);
            }
        }

        /// <summary>
        /// Sends the whole list through BatchInsert on one connection, with the fixed value 200 as
        /// its second argument; the long returned is whatever that extension reports.
        /// </summary>
        protected virtual long Insert(IEnumerable<TModel> list)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.BatchInsert(list, 200, null, _commandTimeout);
            }
        }

        /// <summary>
        /// Updates the row for model through the Update extension; how the row is matched is left
        /// to that extension.
        /// </summary>
        protected virtual bool UpdatePart(TModel model)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.Update(model, null, _commandTimeout);
            }
        }
        /// <summary>
        /// Deletes by entity; the overloads below delete all rows of a type or run a raw SQL
        /// delete.
        /// </summary>
        protected virtual bool Delete(TModel model)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.Delete(model, null, _commandTimeout);
            }
        }

        /// <summary>
        /// Calls Delete&lt;T&gt; with no model or SQL, only a null transaction and the timeout.
        /// </summary>
        protected virtual bool Delete<T>()
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.Delete<T>(null, _commandTimeout);
            }
        }

        /// <summary>
        /// Raw SQL delete; the bool result comes from the extension.
        /// </summary>
        protected virtual bool Delete(string sql)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.Delete(sql, null, _commandTimeout);
            }
        }

        /// <summary>
        /// Returns a List&lt;T&gt; for raw SQL with optional parameters; QueryList(string, object)
        /// for TModel routes here.
        /// </summary>
        protected virtual List<T> QueryList<T>(string sql, object param = null)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.QueryList<T>(sql, param, null, _commandTimeout);
            }
        }


        /// <summary>
        /// Takes the same inputs as the List&lt;T&gt; overload but calls the QueryList1 extension
        /// and returns IEnumerable&lt;T&gt;.
        /// </summary>
        protected virtual IEnumerable<T> QueryList1<T>(string sql, object param = null)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.QueryList1<T>(sql, param, null, _commandTimeout);
            }
        }

        /// <summary>
        /// sort is passed as its own argument next to the SQL and parameters.
        /// </summary>
        protected virtual IEnumerable<T> QueryList<T>(string sql, object param, string sort)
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
        protected virtual IEnumerable<T> QueryList<T>(object whereObj = null, string orderStr = null, string fileds = "*")
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.QueryList<T>(whereObj, orderStr, fileds, null, _commandTimeout);
            }
        }

        /// <summary>
        /// pcp carries the paging settings and param the filter values; the PageData&lt;T&gt; comes
        /// back from the extension.
        /// </summary>
        protected virtual PageData<T> PageList<T>(PageParameters pcp, object param) where T : class, new()
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.PageList<T>(pcp, param, null, _commandTimeout);
            }
        }

        /// <summary>
        /// Convenience form for TModel; overload resolution picks the (string, object)
        /// QueryList&lt;T&gt; above because param is not a string.
        /// </summary>
        protected virtual IEnumerable<TModel> QueryList(string sql, object param = null)
        {
            return QueryList<TModel>(sql, param);
        }

        /// <summary>
        /// Single TModel from SQL; the extension gets two null arguments before the timeout.
        /// </summary>
        protected virtual TModel QueryModel(string sql, object param = null)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.QueryModel<TModel>(sql, param, null, null, _commandTimeout);
            }
        }


        /// <summary>
        /// Calls the scalar extension with TModel as its type argument and returns the value as
        /// object for the caller to cast.
        /// </summary>
        protected virtual object ExecuteScalar(string sql, object param = null)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.ExecuteScalar<TModel>(sql, param, null, _commandTimeout);
            }
        }

        /// <summary>
        /// Counts TModel rows, using param as the filter object.
        /// </summary>
        protected virtual int Count(object param = null)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.Count<TModel>(param, null, _commandTimeout);
            }
        }

        protected virtual int Count(string sql, object param = null)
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
        protected virtual TResult Sum<TResult>(string field, string sqlWhere, object param = null)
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
        protected virtual int ExecTransaction(string strSqls, object param = null)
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
        protected virtual int VACUUM()
        {
            using (IDbConnection conn = GetConnection())
            {
                return new SQLiteCommand() { Connection = conn as SQLiteConnection, CommandText = "VACUUM" }.ExecuteNonQuery();
            }
        }


        /// <summary>
        /// Path of yposmain.db, rebuilt and checked on every read, so a file removed at runtime
        /// makes the next GetConnection throw.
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
        /// Static fields in a generic class are per closed type, so this holds the last path
        /// computed for each TModel.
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
        /// Unlike yposmain and yposbill, this path is computed once and cached in the static field;
        /// the existence check still runs on every read.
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

        private static string _yposbillbak;
        /// <summary>
        /// Path of yposbillbak.db; when that file is missing it is created by copying yposbill.db,
        /// and it throws only if the copy cannot be made.
        /// </summary>
        private string yposbillbak
        {
            get
            {
                if (_yposbillbak == null)
                {
                    _yposbillbak = Path.Combine(_baseDirectory, "Data\\yposbillbak.db");
                }

                if (!File.Exists(_yposbillbak))
                {
                    string yposbill = Path.Combine(_baseDirectory, "Data\\yposbill.db");

                    if (File.Exists(yposbill))
                    {
                        // The copy overwrites, but it runs only after the target was found missing
                        // just above.
                        System.IO.File.Copy(yposbill, _yposbillbak, true);
                    }

                    // Checked again after the copy attempt, which covers the case where
                    // yposbill.db does not exist either.
                    if (!File.Exists(_yposbillbak))
                    {

                        throw new Exception("未找到数据库yposbillbak，请重新安装");
                    }
                }

                return _yposbillbak;
            }
        }
        /// <summary>
        /// Builds a SQLiteConnection for the file chosen by _dbType and returns it opened; each
        /// caller disposes it in its using block.
        /// </summary>
        private IDbConnection GetConnection()
        {

            IDbConnection result = null;

            switch (_dbType)
            {
                case FlagDbType.sqlite:

                    result = new SQLiteConnection("Data Source=" + this.yposmain + ";Initial Catalog=sqlite;");
                    break;
                case FlagDbType.sqliteyposbill:
                    result = new SQLiteConnection("Data Source=" + this.yposbill + ";Initial Catalog=sqlite;");
                    break;
                case FlagDbType.tempbase:
                    // The Temp database path is used as it is, with no existence check, unlike the
                    // other cases.
                    result = new SQLiteConnection("Data Source=" + Path.Combine(_baseDirectory, "Data\\Temp\\poslite.db") + ";Initial Catalog=sqlite;");
                    break;
                case FlagDbType.sqlitebase:
                    result = new SQLiteConnection("Data Source=" + this.sqlitebase + ";Initial Catalog=sqlite;");
                    break;
                // Reading yposbillbak here may copy the bill database first, see the property
                // above.
                case FlagDbType.yposbillbak:
                    result = new SQLiteConnection("Data Source=" + this.yposbillbak + ";Initial Catalog=sqlite;");
                    break;
            }


            // A newly built connection is always Closed, so Open runs every time. Any open failure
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

    }
}
