/*
 * Provides the shared data-access layer over one local SQLite database file, whose path DBMain
 * resolves once per process and keeps in a static field. Each public method calls GetConnection to
 * get a freshly opened connection, passes it to an extension method, and disposes it on return.
 * Apart from the cached path, nothing is kept between calls. Writes that must be atomic go through
 * ExecTransaction, which Execute also uses, while BatchInsert manages its own transaction.
 */
using JalriMex.CcTool.IDAL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using Dapper;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;

namespace JalriMex.CcTool.DAL
{
    /// <summary>
    /// 数据库访问基类
    /// </summary>
    public class BaseDAL : IBaseDAL
    {
        /// <summary>
        /// Value in seconds. Most calls below pass it, but GetItem, Execute, GetColumnExist and
        /// ExecTransaction do not.
        /// </summary>
        private readonly int _commandTimeout = 180; //s,,, 3 分钟

        /// <summary>
        /// Static, so every BaseDAL instance shares one resolved path for the life of the process.
        /// </summary>
        private static String _dbmain;
        #region 数据库路径
        /// <summary>
        /// Lookup order: Data\yposmain.db (the POS's), then data\dbmain.db, then cache\data\dbmain.db under the
        /// application folder. The first one that exists wins.
        /// </summary>
        private String DBMain
        {
            get
            {                
                // The lookup runs only on first access; later accesses go straight to the
                // existence check below.
                if (_dbmain == null)
                {
                    String appdir = AppDomain.CurrentDomain.BaseDirectory;
                    String dir = Path.Combine(appdir, "Data\\yposmain.db");
                    if (File.Exists(dir))
                    {
                        // Only the first two locations set PUtil.TYPE to DLL; the cache fallback
                        // leaves it as it was.
                        PUtil.TYPE = Model.Enums.PTYPE.DLL;
                        _dbmain = dir; return _dbmain;
                    }
                    String dir2 = Path.Combine(appdir, "data\\dbmain.db");
                    if (File.Exists(dir2))
                    {
                        PUtil.TYPE = Model.Enums.PTYPE.DLL;
                        _dbmain = dir2; return _dbmain;
                    }
                    // Plain concatenation relies on BaseDirectory ending in a path separator, as
                    // it normally does.
                    String cachedir = appdir + @"cache\data\";
                    if (!Directory.Exists(cachedir)) Directory.CreateDirectory(cachedir);
                    _dbmain = cachedir + "dbmain.db";
                    // The embedded dbmain resource seeds the database only when the cache file is
                    // missing, so an existing cache copy and its data are kept.
                    if (!File.Exists(_dbmain)) File.WriteAllBytes(_dbmain, UI.Properties.Resources.dbmain);
                }                
                // This check runs on every access, so a file deleted after resolution makes each
                // later call throw instead of recreating it.
                if (!File.Exists(_dbmain)) throw new Exception("未找到数据库");
                return _dbmain;
            }
        }
        #endregion

        /// <summary>
        /// Returns a new, already opened SQLiteConnection that the caller owns and disposes. Any
        /// failure to open is replaced by a generic exception, so the original error text is lost.
        /// </summary>
        private IDbConnection GetConnection()
        {
            IDbConnection _conn;
            _conn = new System.Data.SQLite.SQLiteConnection("Data Source=" + DBMain + ";Initial Catalog=sqlite;");
            if (_conn.State == ConnectionState.Closed)
                try { _conn.Open(); } catch { throw new Exception("无法打开数据库"); }
            return _conn;
        }


        public T GetItem<T>(object param)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.QueryModel<T>(param);
            }
        }

        public IEnumerable<TResult> QueryList<TResult>(string sql)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.QueryList<TResult>(sql, null, null, _commandTimeout);
            }
        }

        public PageData<TResult> PageList<TResult>(PageParameters parameters, object param) where TResult : class, new()
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.PageList<TResult>(parameters, param, commandTimeout: _commandTimeout);
            }
        }

        public DataTable GetDataTable(string sql)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.GetDataTable(sql, commandTimeout: _commandTimeout);
            }
        }


        public object Get(string sql, object param = null)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.ExecuteScalar(sql, param, commandTimeout: _commandTimeout);
            }

        }

        /// <summary>
        /// Runs the statement inside ExecTransaction at ReadCommitted, so it commits or rolls back
        /// as one unit, and the closure writes the row count into res. Any exception is swallowed
        /// and 0 is returned, the same value as a statement that changed no rows.
        /// </summary>
        public int Execute(string sql, object param = null)
        {
            int res = 0;
            try
            {
                ExecTransaction((conn, tran) =>
                    {
                        res = conn.Execute(sql, param, tran);
                    });
            }
            catch (Exception ex) { }
            return res;
        }
        public bool GetColumnExist(string tableName, string columnName)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.GetColumnExist(tableName, columnName);
            }

        }

        public IEnumerable<TResult> QueryList<TResult>(object param = null)
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.QueryList<TResult>(param, commandTimeout: _commandTimeout);
            }

        }

        /// <summary>
        /// Inserts in batches of 500 under one transaction on a single connection. If the insert
        /// throws, the transaction is rolled back, the exception is swallowed and 0 is returned.
        /// </summary>
        public int BatchInsert<TModel>(IEnumerable<TModel> list) where TModel : class, new()
        {
            using (IDbConnection conn = GetConnection())
            {
                int suc = 0;
                IDbTransaction tran = conn.BeginTransaction();
                try
                {
                    suc = conn.BatchInsert(list, 500, tran, commandTimeout: _commandTimeout);
                    tran.Commit();
                }
                catch (Exception)
                {
                    tran.Rollback();
                }
                return suc;
            }

        }

        public int Insert<TModel>(TModel model) where TModel : class, new()
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.Insert(model, commandTimeout: _commandTimeout);
            }
        }

        public bool Update<TModel>(TModel model) where TModel : class, new()
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.Update(model, commandTimeout: _commandTimeout);
            }
        }

        public bool Delete<TModel>(TModel model) where TModel : class, new()
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.Delete(model, commandTimeout: _commandTimeout);
            }
        }

        public int Count<TModel>(object param = null) where TModel : class, new()
        {
            using (IDbConnection conn = GetConnection())
            {
                return conn.Count<TModel>(param, commandTimeout: _commandTimeout);
            }
        }


        /// <summary>
        /// The action gets this method's own connection and transaction, so its work joins the
        /// transaction only if it uses those two arguments. The connection is disposed as soon as
        /// the extension returns.
        /// </summary>
        public void ExecTransaction(Action<IDbConnection, IDbTransaction> action, IsolationLevel isolation = IsolationLevel.ReadCommitted)
        {
            using (IDbConnection conn = GetConnection())
            {
                conn.ExecTransaction(action, isolation);
            }
        }
    }
}
