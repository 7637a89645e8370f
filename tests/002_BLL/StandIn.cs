using BLL;
using Model;
using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Utility;
using Xunit;

namespace Tests.Bll
{
    /// <summary>
    /// 一个测试类的替身服务器(stubs/Server, 自己的临时存储, 空闲的回环端口)与登录后的 POS: 门店已登记(票据),
    /// 库已按启动时的 DbUpdateBLL 升级, ts_local 有门店、商户、终端与业务地址, 数据交换下载过平台参数、支付方式、支付配置与会员等级、积分规则、次卡,
    /// 收银员已登录. 测试前保存 Data\ 下的数据库, 结束时放回(Databases).
    /// </summary>
    public class StandIn : IDisposable
    {
        /// <summary>
        /// Folder holding the POS database files. The static helpers open yposmain.db and
        /// yposbill.db here by full path on every call, so they see whatever files are there at
        /// that moment.
        /// </summary>
        static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
        /// <summary>
        /// Created by a field initializer, so the databases are copied before the constructor body
        /// starts the server or runs the upgrade; Dispose copies them back.
        /// </summary>
        readonly Databases saved = new Databases();
        /// <summary>
        /// A fresh file name per fixture. It is passed to the server with --db and is also opened
        /// directly by Login, Download, ServerScalar and ServerExecute; Dispose deletes it.
        /// </summary>
        readonly string store = Path.Combine(Path.GetTempPath(), "bll-store-" + Guid.NewGuid().ToString("N") + ".db");
        readonly Process server;
        public string Url { get; }
        public string IdShop { get; private set; }
        public string IdMasteruser { get; private set; }

        public StandIn()
        {
            // The port is picked before launch because it goes on the server's command line; Url
            // and the host:port address written in Login are both built from it.
            int port = FreePort();
            Url = "http://127.0.0.1:" + port;
            // Arguments are the quoted exe path, the port, then --db and the quoted store path, so
            // paths with spaces arrive as one argument each.
            server = Process.Start(new ProcessStartInfo("mono", "\"" + ServerExe() + "\" " + port + " --db \"" + store + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Standard output is redirected and read asynchronously with an empty handler, which
            // keeps draining it so the child never blocks on a full pipe.
            server.OutputDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            // Any failure from here on disposes what was already set up (server process, saved
            // databases, store file) and rethrows. A constructor that throws leaves no object for
            // the caller to dispose.
            try
            {
                WaitForPort(port);
                // Runs against the POS databases under Data after the server answers on its port
                // and before Login writes into ts_local.
                new DbUpdateBLL().Update();
                Login();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        void Login()
        {
            // The same ticket value goes to the server's tb_shop row and to ts_local, so both
            // sides hold one ticket for the shop.
            string ticket = Guid.NewGuid().ToString("N");
            using (var conn = Open(store))
            {
                // The first tb_shop row of the server store decides the shop and merchant ids for
                // the whole fixture.
                IdShop = Scalar(conn, "select id from tb_shop limit 1");
                IdMasteruser = Scalar(conn, "select id_masteruser from tb_shop limit 1");
                Execute(conn, "update tb_shop set ticket = @p0 where id = @p1", ticket, IdShop);
            }
            // Host and port only, without the http scheme that Url carries; OpenWindows later
            // stores the full Url in ts_parm_terrace.
            string address = "127.0.0.1:" + new Uri(Url).Port;
            Main(conn =>
            {
                // id_shop_master is set to the shop's own id.
                foreach (var kv in new Dictionary<string, string> { ["id_shop"] = IdShop, ["id_masteruser"] = IdMasteruser, ["id_shop_master"] = IdShop, ["ticket"] = ticket,
                    ["appserviceadress"] = address, ["id_lszd"] = "lszd-test", ["mc_shop"] = "示例总店", ["bm"] = "001" })
                {
                    // Delete then insert keeps exactly one row per key, whether or not the key was
                    // already in ts_local.
                    Execute(conn, "delete from ts_local where bm = @p0", kv.Key);
                    Execute(conn, "insert into ts_local (bm, value) values (@p0, @p1)", kv.Key, kv.Value);
                }
            });
            // ts_parm is downloaded before the two statements below adjust pay_query_count, so the
            // downloaded row is overwritten rather than joined by a second one.
            foreach (var table in new[] { "tb_shop", "tb_user", "ts_parm_terrace", "ts_parm", "ts_parm_shop", "tb_pay", "tb_pay_config", "tb_hyfl", "tb_hy_jfrule", "tb_hy_timecard", "tb_gys", "tb_shopsp", "tb_spfl" })
                Download(table);
            // An update, then an insert only when the row is missing: afterwards ts_parm has
            // pay_query_count = '1' whether or not the download brought that row. The inserted row
            // gets the fixed id T-PQC.
            Execute("update ts_parm set parmvalue = '1' where parmcode = 'pay_query_count'");
            Execute("insert into ts_parm (id, parmcode, parmvalue) select 'T-PQC', 'pay_query_count', '1' where not exists (select 1 from ts_parm where parmcode = 'pay_query_count')");
            PublicUtil.UnifiedPayUrl = Url + "/UnifiedPay/Gateway";
            // The signed-in cashier is set directly on LogonModel rather than through a login
            // call; Dispose clears it.
            LogonModel.user = new Tb_User { id = "cfbc83a7-4077-5e28-baaf-ad6c26c40484", username = "1001", bm = "1001", name = "收银员张三" };
            // Drops cached ids and ts_local values, so the next BLL call reads what Login just
            // wrote.
            Reset();
        }

        /// <summary>数据交换下载一张表的替身: 服务器上本商户(与本门店)的行, 按两边共有的列写入 POS 的同名表</summary>
        public void Download(string table)
        {
            // The server reader stays open for the whole copy, while the writes go to a different
            // file, the POS main database.
            using (var server = Open(store))
            using (var cmd = new SQLiteCommand("select * from " + table, server))
            using (var r = cmd.ExecuteReader())
            {
                // Column names of the server table, in reader order.
                var columns = Enumerable.Range(0, r.FieldCount).Select(r.GetName).ToList();
                Main(conn =>
                {
                    // POS-side column names come from the schema of an empty select on the same
                    // table and are compared without regard to case.
                    var have = new HashSet<string>(new SQLiteCommand("select * from " + table + " limit 0", conn).ExecuteReader().GetSchemaTable().Rows.Cast<System.Data.DataRow>().Select(a => (string)a["ColumnName"]), StringComparer.OrdinalIgnoreCase);
                    // Only columns present on both sides are copied, in server order. For example,
                    // server columns (id, mc, x) and POS columns (ID, mc, y) give common (id, mc)
                    // and an insert of (id,mc) values (@p0,@p1).
                    var common = columns.Where(have.Contains).ToList();
                    while (r.Read())
                    {
                        // Rows of another merchant are skipped, but rows whose id_masteruser is
                        // null are kept. For tb_shopsp only, rows of another shop are skipped as
                        // well.
                        if ((columns.Contains("id_masteruser") && !(r["id_masteruser"] is DBNull) && (string)r["id_masteruser"] != IdMasteruser)
                            || (columns.Contains("id_shop") && table == "tb_shopsp" && (string)r["id_shop"] != IdShop))
                            continue;
                        // Parameter names @p0, @p1, ... follow each column's position in common,
                        // matching how Command names the arguments. Values are read by column name
                        // from the current server row.
                        Execute(conn, "insert into " + table + " (" + string.Join(",", common) + ") values (" + string.Join(",", common.Select((c, i) => "@p" + i)) + ")",
                            common.Select(c => r[c]).ToArray());
                    }
                });
            }
        }

        /// <summary>
        /// 收银端窗口打开前: 平台参数里的业务地址指向本服务器, 门店的初始化日期(首次启动的数据初始化记下的)记在 ts_local,
        /// 否则窗口按"后台已数据总清"重启; 然后 Reset
        /// </summary>
        public void OpenWindows()
        {
            Execute("update ts_parm_terrace set parmvalue = @p0 where parmcode = 'appserviceadress'", Url);
            Execute("delete from ts_local where bm = 'init_date'");
            // init_date comes from the local tb_shop table, which Login filled from the server;
            // one ts_local row is made per tb_shop row.
            Execute("insert into ts_local (bm, value) select 'init_date', init_date from tb_shop");
            Reset();
        }

        /// <summary>收银界面上的一行: 条码为 barcode 的商品 sl 件, 按零售价, 不打折</summary>
        public static Line CartLine(string barcode, decimal sl, int xh = 1)
        {
            // Takes the first search hit; First throws InvalidOperationException when the barcode
            // finds nothing.
            var sp = ((List<Tb_Shopsp>)new SearchGoodsBLL().Search(barcode).Data).First();
            // Mapper fills the line from the goods record; the fields set below override the
            // copied values.
            var line = sp.Mapper<Line, Tb_Shopsp>();
            // A new line id on every call, so two lines for the same goods stay distinct.
            line.id = Guid.NewGuid().ToString();
            line.id_shopsp = sp.id;
            line.sl = sl;
            line.zk = 1;
            line.dj = line.dj_ls = sp.dj_ls;
            // All three amounts are quantity times retail price, with no discount: sl 2 at dj_ls
            // 4.2 gives je = je_ys = je_zk = 8.4.
            line.je = line.je_ys = line.je_zk = sl * sp.dj_ls;
            line.xh = xh;
            return line;
        }

        /// <summary>BLL 的登录上下文缓存(本地参数、门店、终端)清空, 下次读库</summary>
        public static void Reset()
        {
            // The static caches are nulled so the next BLL call reads the local parameters and the
            // shop and merchant ids from the database again.
            BaseBLL.ts_locals = null;
            BaseBLL._id_shop = null;
            BaseBLL._id_masteruser = null;
            // A throwaway Ts_LocalBLL is made only to reach these setters.
            var any = new Ts_LocalBLL();
            any.id_lszd = null;
            any.id_user = null;
            any.id_lsjb = null;
            any.shop = null;
        }

        /// <summary>服务器存储上的查询(看服务器上的余额、库存等)</summary>
        public string ServerScalar(string sql, params object[] args)
        {
            // Opens the server store file directly, outside the server's HTTP interface; one
            // connection per call.
            using (var conn = Open(store))
                return Scalar(conn, sql, args);
        }

        public void ServerExecute(string sql, params object[] args)
        {
            using (var conn = Open(store))
                Execute(conn, sql, args);
        }

        /// <summary>测试自己的调用: 支付网关替身把这笔支付标为已付</summary>
        public void SetPaid(string out_trade_no)
        {
            using (var client = new WebClient())
                client.DownloadString(Url + "/UnifiedPay/Test/SetPaid?out_trade_no=" + Uri.EscapeDataString(out_trade_no));
        }

        /// <summary>
        /// On the POS side, Execute and Scalar use yposmain.db and the Bill helpers use
        /// yposbill.db. Each call opens and closes its own connection.
        /// </summary>
        public static void Execute(string sql, params object[] args) => Main(conn => Execute(conn, sql, args));

        public static string Scalar(string sql, params object[] args)
        {
            using (var conn = Open(Path.Combine(Data, "yposmain.db")))
                return Scalar(conn, sql, args);
        }

        public static string BillScalar(string sql, params object[] args)
        {
            using (var conn = Open(Path.Combine(Data, "yposbill.db")))
                return Scalar(conn, sql, args);
        }

        public static void BillExecute(string sql, params object[] args)
        {
            using (var conn = Open(Path.Combine(Data, "yposbill.db")))
                Execute(conn, sql, args);
        }

        /// <summary>
        /// Opens the POS main database for one action and closes it afterwards, even when the
        /// action throws.
        /// </summary>
        static void Main(Action<SQLiteConnection> action)
        {
            using (var conn = Open(Path.Combine(Data, "yposmain.db")))
                action(conn);
        }

        public void Dispose()
        {
            // The server is stopped before its store file is deleted below.
            if (!server.HasExited) server.Kill();
            server.Dispose();
            LogonModel.user = null;
            PublicUtil.UnifiedPayUrl = null;
            // Restores the POS databases. Databases.Dispose also calls Reset, and Reset runs once
            // more at the end after the static fields are cleared.
            saved.Dispose();
            File.Delete(store);
            Reset();
        }

        static string ServerExe()
        {
            // Walks from the test output folder up to the file system root. At each level Debug is
            // checked before Release, and the first exe found wins.
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
                foreach (var config in new[] { "Debug", "Release" })
                {
                    string exe = Path.Combine(dir.FullName, "stubs", "Server", "bin", config, "StandInServer.exe");
                    if (File.Exists(exe)) return exe;
                }
            throw new FileNotFoundException("StandInServer.exe (stubs/Server) is not built");
        }

        static int FreePort()
        {
            // Binding to port 0 lets the operating system pick a free loopback port, which is read
            // back and released.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        void WaitForPort(int port)
        {
            // Up to 300 tries 100 ms apart, about 30 seconds, before giving up with
            // TimeoutException.
            for (int i = 0; i < 300; i++)
            {
                try
                {
                    // A successful connect means the server is listening; the client is closed at
                    // once.
                    using (new TcpClient("127.0.0.1", port)) return;
                }
                catch (SocketException)
                {
                    // A refused connect after the process has exited fails at once instead of
                    // waiting out all tries.
                    Assert.False(server.HasExited, "StandInServer exited");
                    Thread.Sleep(100);
                }
            }
            throw new TimeoutException("StandInServer did not start");
        }

        static SQLiteConnection Open(string file)
        {
            var conn = new SQLiteConnection("Data Source=" + file);
            conn.Open();
            return conn;
        }

        static SQLiteCommand Command(SQLiteConnection conn, string sql, object[] args)
        {
            var cmd = new SQLiteCommand(sql, conn);
            // Arguments bind by position to @p0, @p1, ..., so SQL passed in must use those names.
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, args[i]);
            return cmd;
        }

        static void Execute(SQLiteConnection conn, string sql, params object[] args) => Command(conn, sql, args).ExecuteNonQuery();

        /// <summary>
        /// Convert.ToString gives an empty string for a null or DBNull result, so "no row" and a
        /// NULL value read the same.
        /// </summary>
        static string Scalar(SQLiteConnection conn, string sql, params object[] args) => Convert.ToString(Command(conn, sql, args).ExecuteScalar());
    }

    /// <summary>测试类开始时保存 Data\ 下的 POS 数据库, 结束时放回: 其他测试类看到的库不变</summary>
    public class Databases : IDisposable
    {
        static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");
        /// <summary>
        /// The three POS database files that are saved and restored; a file missing at the start is
        /// not copied.
        /// </summary>
        static readonly string[] Files = { "yposmain.db", "yposbill.db", "yposbillbak.db" };
        /// <summary>
        /// Per-instance temporary folder holding the copies until Dispose.
        /// </summary>
        readonly string saved = Path.Combine(Path.GetTempPath(), "bll-saved-" + Guid.NewGuid().ToString("N"));

        public Databases()
        {
            Directory.CreateDirectory(saved);
            foreach (var db in Files.Where(a => File.Exists(Path.Combine(Data, a))))
                Copy(Path.Combine(Data, db), Path.Combine(saved, db));
        }

        public void Dispose()
        {
            // Pooled SQLite connections are released before the files are overwritten or deleted.
            SQLiteConnection.ClearAllPools();
            foreach (var db in Files)
            {
                string file = Path.Combine(saved, db);
                // A file absent at the start is deleted, so a database created during the tests
                // does not stay behind.
                if (File.Exists(file)) Copy(file, Path.Combine(Data, db));
                else File.Delete(Path.Combine(Data, db));
            }
            // Removes the temporary copies, then clears cached BLL context that was read from the
            // replaced data.
            Directory.Delete(saved, true);
            StandIn.Reset();
        }

        /// <summary>SQLite 的在线备份: 读写都在库锁之下, 上一个测试类留下的后台写入同时进行时也得到完整的一份</summary>
        static void Copy(string from, string to)
        {
            using (var source = new SQLiteConnection("Data Source=" + from))
            using (var target = new SQLiteConnection("Data Source=" + to))
            {
                source.Open();
                target.Open();
                // A page count of -1 copies all pages in one step; opening the target creates the
                // file when it does not exist.
                source.BackupDatabase(target, "main", "main", -1, null, 0);
            }
        }
    }
}
