// 后台服务器替身的数据存储: one SQLite file, its tables made from the *.sql files beside the exe at each start and
// filled from the Seed*.json files when the file is created (keys starting with "_" are notes, not tables). Handlers reach it through the methods below (Dapper).
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using Dapper;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public class Store
    {
        readonly string connectionString;
        readonly string file;
        readonly object gate = new object();

        public Store(string file)
        {
            this.file = Path.GetFullPath(file);
            connectionString = "Data Source=" + this.file;
        }

        /// <summary>建表(每次启动),新库时载入种子数据</summary>
        public void Init(string dir)
        {
            bool created = !File.Exists(file);
            var sqls = Directory.GetFiles(dir, "*.sql")
                .OrderBy(f => Path.GetFileName(f).Equals("Schema.sql", StringComparison.OrdinalIgnoreCase) ? 0 : 1)
                .ThenBy(f => Path.GetFileName(f), StringComparer.OrdinalIgnoreCase);
            Run(conn =>
            {
                foreach (var f in sqls)
                    conn.Execute(File.ReadAllText(f));
                return 0;
            });
            if (!created) return;
            foreach (var f in Directory.GetFiles(dir, "Seed*.json").OrderBy(f => f, StringComparer.OrdinalIgnoreCase))
            {
                var seed = JObject.Parse(File.ReadAllText(f));
                Run(conn =>
                {
                    foreach (var table in seed.Properties().Where(t => !t.Name.StartsWith("_")))
                        foreach (JObject row in table.Value)
                            Insert(conn, table.Name, row.Properties().ToDictionary(p => p.Name, p => ToValue(p.Value)));
                    return 0;
                });
            }
        }

        static object ToValue(JToken t)
        {
            switch (t.Type)
            {
                case JTokenType.Null: return null;
                case JTokenType.Integer: return t.Value<long>();
                case JTokenType.Float: return t.Value<double>();
                case JTokenType.Boolean: return t.Value<bool>() ? 1 : 0;
                case JTokenType.String: return t.Value<string>();
                default: return t.ToString(Newtonsoft.Json.Formatting.None);
            }
        }

        /// <summary>插入一行(列名来自调用者的字典,值作为参数)</summary>
        public static int Insert(IDbConnection conn, string table, IDictionary<string, object> row)
        {
            var p = new DynamicParameters();
            var names = new List<string>();
            int i = 0;
            foreach (var kv in row)
            {
                names.Add(kv.Key);
                p.Add("p" + i++, kv.Value);
            }
            string sql = $"INSERT INTO {table} ({string.Join(",", names)}) VALUES ({string.Join(",", Enumerable.Range(0, i).Select(n => "@p" + n))})";
            return conn.Execute(sql, p);
        }

        public int Insert(string table, IDictionary<string, object> row) => Run(conn => Insert(conn, table, row));

        /// <summary>在一个事务里执行(全库一把锁)</summary>
        public T Run<T>(Func<IDbConnection, T> work)
        {
            lock (gate)
            {
                using (var conn = new SQLiteConnection(connectionString))
                {
                    conn.Open();
                    using (var tx = conn.BeginTransaction())
                    {
                        T result = work(conn);
                        tx.Commit();
                        return result;
                    }
                }
            }
        }

        public List<T> Query<T>(string sql, object param = null) => Run(c => c.Query<T>(sql, param).ToList());

        public List<dynamic> Query(string sql, object param = null) => Run(c => c.Query(sql, param).ToList());

        /// <summary>查询结果作为字典行(列名 -> 值),便于原样回传</summary>
        public List<Dictionary<string, object>> Rows(string sql, object param = null)
            => Run(c => c.Query(sql, param).Select(r => new Dictionary<string, object>((IDictionary<string, object>)r)).ToList());

        public T First<T>(string sql, object param = null) => Run(c => c.QueryFirstOrDefault<T>(sql, param));

        public T Scalar<T>(string sql, object param = null) => Run(c => c.ExecuteScalar<T>(sql, param));

        public int Execute(string sql, object param = null) => Run(c => c.Execute(sql, param));

        /// <summary>下一个变更序号(nlast),每次数据变更时取一个</summary>
        public long NextNlast(IDbConnection conn)
        {
            conn.Execute("INSERT OR IGNORE INTO ts_sequence (name, value) VALUES ('nlast', 0)");
            conn.Execute("UPDATE ts_sequence SET value = value + 1 WHERE name = 'nlast'");
            return conn.ExecuteScalar<long>("SELECT value FROM ts_sequence WHERE name = 'nlast'");
        }
    }
}
