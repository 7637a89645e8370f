/*
 * Runs the data exchange jobs end to end. Each test starts the server program from stubs/Server
 * under mono on a free port, with its own temporary SQLite store. It also builds a POS directory
 * whose bin links to the test assemblies and whose Data holds copies of the databases. The POS
 * code runs in a separate AppDomain rooted at that directory. PosSide is created there for each
 * call and forwards to MainController.Command or to the notice, advert and push jobs. Tests put
 * rows straight into the store or the POS databases through small parameterised SQL helpers, run
 * one job, and compare both sides. Dispose unloads the domain, stops the server and deletes the
 * store and the POS directory.
 */
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;
using JalriMex.EDI.BLL;
using Xunit;

namespace Tests.Edi
{
    /// <summary>
    /// 数据交换(JalriMex.EDI)的作业: POS 像登录后那样驱动 MainController.Command, 对端是替身服务器(stubs/Server).
    /// POS 一侧运行在自己的目录里(独立 AppDomain, 数据库为 Data\*.db 的副本), 服务器用自己的临时存储.
    /// </summary>
    public class ExchangeTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new instance for each test, so each test gets its own server process,
        /// store file and POS directory.
        /// </summary>
        readonly Process server;
        readonly string store = Path.Combine(Path.GetTempPath(), "edi-store-" + Guid.NewGuid().ToString("N") + ".db");
        readonly string posDir = Path.Combine(Path.GetTempPath(), "edi-pos-" + Guid.NewGuid().ToString("N"));
        readonly AppDomain domain;
        readonly string idShop;
        readonly string url;

        public ExchangeTests()
        {
            int port = FreePort();
            // The server gets the quoted executable path, the port and --db with the store path.
            // Its standard output is redirected and drained by an empty handler, so the server
            // never blocks on a full pipe.
            server = Process.Start(new ProcessStartInfo("mono", "\"" + ServerExe() + "\" " + port + " --db \"" + store + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            server.OutputDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            // Dispose is not called when a constructor throws, so a failed start or Prepare kills
            // the server here before rethrowing.
            try
            {
                WaitForPort(port);
                url = "http://127.0.0.1:" + port;
                idShop = Prepare(port);
            }
            catch
            {
                server.Kill();
                throw;
            }
            // The domain is created only after Prepare has built the directory and the bin link.
            // ApplicationBase ends with a separator, and PrivateBinPath bin makes assemblies load
            // through the link.
            domain = AppDomain.CreateDomain("pos", null, new AppDomainSetup { ApplicationBase = posDir + Path.DirectorySeparatorChar, PrivateBinPath = "bin" });
        }

        /// <summary>
        /// Reads the first shop and its master user from the store, gives that shop a fresh ticket,
        /// then writes the same shop, user, ticket and server address into the copied ts_local.
        /// Returns the shop id.
        /// </summary>
        string Prepare(int port)
        {
            // 门店已在服务器登记(票据),POS 的 ts_local 里有登录后的门店、商户、票据与服务器地址
            string idShop, idMasteruser, ticket = Guid.NewGuid().ToString("N");
            using (var conn = Open(store))
            {
                idShop = Scalar(conn, "select id from tb_shop limit 1");
                idMasteruser = Scalar(conn, "select id_masteruser from tb_shop limit 1");
                Execute(conn, "update tb_shop set ticket = @p0 where id = @p1", ticket, idShop);
            }

            // POS 目录: bin 链到本程序集的目录(程序集与本地库), Data 为数据库副本
            Directory.CreateDirectory(Path.Combine(posDir, "Data"));
            // libc symlink returns 0 on success; the link makes the POS bin resolve to this
            // assembly's directory, native libraries included.
            Assert.Equal(0, symlink(AppDomain.CurrentDomain.BaseDirectory, Path.Combine(posDir, "bin")));
            foreach (var db in new[] { "yposmain.db", "yposbill.db", "poslite.db" })
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", db), Path.Combine(posDir, "Data", db));
            using (var conn = Open(Main))
            {
                string address = "127.0.0.1:" + port;
                // id_cyuser also takes the master user id. Both service addresses are host:port
                // without a scheme and point at the same server.
                foreach (var kv in new[] { new[] { "id_shop", idShop }, new[] { "id_masteruser", idMasteruser }, new[] { "id_cyuser", idMasteruser },
                    new[] { "ticket", ticket }, new[] { "posediadress", address }, new[] { "appserviceadress", address }, new[] { "id_lszd", "lszd-test" } })
                {
                    // Deleting before inserting leaves exactly one value per key, whatever the
                    // copied database held.
                    Execute(conn, "delete from ts_local where bm = @p0", kv[0]);
                    Execute(conn, "insert into ts_local (bm, value) values (@p0, @p1)", kv[0], kv[1]);
                }
            }
            return idShop;
        }

        /// <summary>
        /// Main and Bill are the POS copies under posDir, not the databases beside the assemblies.
        /// </summary>
        string Main => Path.Combine(posDir, "Data", "yposmain.db");
        string Bill => Path.Combine(posDir, "Data", "yposbill.db");

        /// <summary>
        /// 下载: 首次登录的全量交换("all")由 Init 把服务器上本门店的商品与支付方式装入空的 POS;
        /// 之后服务器上的变更经基本数据请求进入队列,"jbzl" 接收、导入并移除该数据包
        /// </summary>
        [Fact]
        public void DownloadFillsThePosAndFollowsChanges()
        {
            // 返回值是最后一次接收的结果(队列里没有数据包时为 false),下载看数据
            Pos().Command("all");

            using (var server = Open(store))
            using (var pos = Open(Main))
            {
                // After the full exchange, shop goods and pay methods must count the same on both
                // sides, and the staging table tb_shopsp_tmp must be empty.
                long shopsp = Count(server, "select count(*) from tb_shopsp where id_shop = @p0", idShop);
                Assert.True(shopsp > 0);
                Assert.Equal(shopsp, Count(pos, "select count(*) from tb_shopsp where id_shop = @p0", idShop));
                Assert.Equal(Count(server, "select count(*) from tb_pay"), Count(pos, "select count(*) from tb_pay"));
                Assert.Equal(0, Count(pos, "select count(*) from tb_shopsp_tmp"));
                // Renames the lowest-id pay method and sets its nlast one past the current
                // maximum, so the row counts as changed for the next exchange.
                Execute(server, "update tb_pay set mc = '新支付', nlast = (select max(nlast) + 1 from tb_pay) where id = (select min(id) from tb_pay)");
            }

            Assert.True(Pos().Command("jbzl"));

            using (var server = Open(store))
            using (var pos = Open(Main))
            {
                Assert.Equal("新支付", Scalar(pos, "select mc from tb_pay where id = @p0", Scalar(server, "select min(id) from tb_pay")));
                Assert.Equal(0, Count(server, "select count(*) from exchange_message"));
            }
        }

        /// <summary>上传("ywzl"): 合计相符的零售单到达服务器并移入 C 表;明细合计与表头不符的单据留在本地</summary>
        [Fact]
        public void SendUploadsBalancedBills()
        {
            using (var pos = Open(Bill))
            {
                // bill-ok has header and line totals of 12.5. bill-bad has 12.5 against lines of
                // 10, so only bill-ok may be sent.
                SaveBill(pos, "bill-ok", 12.5m, 12.5m);
                SaveBill(pos, "bill-bad", 12.5m, 10m);
            }

            Assert.True(Pos().Command("ywzl"));

            using (var server = Open(store))
            using (var pos = Open(Bill))
            {
                Assert.Equal(12.5, Convert.ToDouble(Scalar(server, "select je_ys from td_ls_1 where id = 'bill-ok'")));
                Assert.Equal(1, Count(server, "select count(*) from td_ls_2 where id_bill = 'bill-ok'"));
                Assert.Equal(1, Count(server, "select count(*) from td_ls_sk where id_bill = 'bill-ok'"));
                Assert.Equal(0, Count(server, "select count(*) from td_ls_1 where id = 'bill-bad'"));
                // group_concat over the remaining local headers must give only bill-bad; the sent
                // bill now sits in td_ls_1c.
                Assert.Equal("bill-bad", Scalar(pos, "select group_concat(id) from td_ls_1"));
                Assert.Equal(1, Count(pos, "select count(*) from td_ls_1c where id = 'bill-ok'"));
            }
        }

        /// <summary>重传("unload"): 时间段内已上传(C 表)的单据以数据包再次送到服务器,段外的不送</summary>
        [Fact]
        public void UnloadResendsPastBillsOfThePeriod()
        {
            using (var pos = Open(Bill))
            {
                // Both bills go into the C tables (suffix "c") as already uploaded. Only the first
                // falls inside the period passed below.
                SaveBill(pos, "bill-june", 8m, 8m, "c", "2024-06-15 10:00:00");
                SaveBill(pos, "bill-july", 9m, 9m, "c", "2024-07-15 10:00:00");
            }

            // rq_b and rq_e use the same yyyy-MM-dd HH:mm:ss text form that SaveBill writes.
            Assert.True(Pos().Command("unload", "2024-06-01 00:00:00", "2024-06-30 23:59:59"));

            using (var server = Open(store))
            {
                Assert.Equal("bill-june", Scalar(server, "select group_concat(id) from td_ls_1"));
                Assert.Equal(1, Count(server, "select count(*) from td_ls_2 where id_bill = 'bill-june'"));
                Assert.Equal(1, Count(server, "select count(*) from td_ls_sk where id_bill = 'bill-june'"));
            }
        }

        /// <summary>服务器排队的接收失败包(带起止时间): 接收重传该时间段的单据, 把包移出队列并结束</summary>
        [Fact]
        public void FailPackageResendsItsPeriodAndLeavesTheQueue()
        {
            using (var pos = Open(Bill))
                SaveBill(pos, "bill-june", 8m, 8m, "c", "2024-06-15 10:00:00");
            // The queued message has mode fail, and its rq_begin and rq_end cover the saved bill's
            // time.
            using (var server = Open(store))
                Execute(server, "insert into exchange_message (id, id_shop, mode, rq_create, rq_begin, rq_end) values ('fail-june', @p0, 'fail', '2024-07-01 00:00:00', '2024-06-01 00:00:00', '2024-06-30 23:59:59')", idShop);

            // 包留在队列里时接收一再取到它而不结束: 限时等待, 之后移走它让接收停下
            var run = Task.Run(() => Pos().Command("jbzl"));
            // ended records whether receiving stopped within 60 seconds. The message is deleted
            // either way, so a looping run can finish and run.Wait() returns before any assertion.
            bool ended = run.Wait(TimeSpan.FromSeconds(60));
            long left;
            using (var server = Open(store))
            {
                left = Count(server, "select count(*) from exchange_message where id = 'fail-june'");
                Execute(server, "delete from exchange_message where id = 'fail-june'");
            }
            run.Wait();

            Assert.True(ended);
            // left must be 0: the job itself removed the package from the queue.
            Assert.Equal(0, left);
            using (var server = Open(store))
                Assert.Equal("bill-june", Scalar(server, "select group_concat(id) from td_ls_1"));
        }

        /// <summary>
        /// 会员微信通知: 会员用储值卡付款的零售单, 通知(储值消费与积分各一条)以会员系统的 APPKEY 签名送到替身并保存, 单据记为已发送;
        /// 开通参数 iskt_wxxxtz 如登录时的参数下载写入
        /// </summary>
        [Fact]
        public void MemberSaleNoticeIsKeptAndMarkedSent()
        {
            // After the full exchange, the test reads from the store the member with this phone
            // and the pay method with flag_type 3.
            Pos().Command("all");
            string idHy, idPay;
            using (var server = Open(store))
            {
                idHy = Scalar(server, "select id from tb_hy where phone = '13800000001'");
                idPay = Scalar(server, "select id from tb_pay where flag_type = 3");
            }
            using (var pos = Open(Main))
                Execute(pos, "insert into ts_parm (id, parmcode, parmvalue) values ('T-WX', 'iskt_wxxxtz', '1')");
            using (var pos = Open(Bill))
            {
                SaveBill(pos, "bill-hy", 6m, 6m, "c");
                // Links the bill to the member, clears bz, sets jf_yd_mxtotal to 6, and switches
                // its payment to the pay method read above.
                Execute(pos, "update td_ls_1c set id_hy = @p0, bz = '', jf_yd_mxtotal = 6 where id = 'bill-hy'", idHy);
                Execute(pos, "update td_ls_skc set id_pay = @p0 where id_bill = 'bill-hy'", idPay);
            }

            Pos().SendNotices();

            using (var server = Open(store))
            using (var pos = Open(Bill))
            {
                // Two notices, msg_type 1 and 3, must exist for this bill and member; the type-3
                // one carries the bill total 6 formatted as 6.00.
                Assert.Equal("1,3", Scalar(server, "select group_concat(msg_type) from (select msg_type from pos_wx_message where id_bill = 'bill-hy' and id_hy = @p0 order by msg_type)", idHy));
                Assert.Equal("6.00", Scalar(server, "select amount from pos_wx_message where id_bill = 'bill-hy' and msg_type = '3'"));
                Assert.Equal(1, Count(pos, "select count(*) from td_sendwxmessage where id = 'bill-hy'"));
            }
        }

        /// <summary>
        /// 广告与商品图片: 接收登记带来 tb_advert 与 tb_sp_pic, 广告下载把 .webp 转成 Advert 下的 .jpg;
        /// 替身上撤下广告后, 下一次交换带来变更, 广告下载删去其文件
        /// </summary>
        [Fact]
        public void AdvertArrivesAsJpgAndLeavesWhenWithdrawn()
        {
            Pos().Command("all");
            // The POS domain's base is posDir, so the advert folder is resolved under it.
            string jpg = Path.Combine(posDir, "Advert", "advert-welcome.jpg");
            string advert;
            using (var server = Open(store))
            using (var pos = Open(Main))
            {
                Assert.Equal(Count(server, "select count(*) from tb_sp_pic"), Count(pos, "select count(*) from tb_sp_pic"));
                advert = Scalar(pos, "select id from tb_advert where filename = 'advert-welcome.webp'");
            }

            Pos().DownloadAdverts();
            // FF D8 is the JPEG start-of-image marker, so the file holds JPEG data rather than the
            // downloaded webp bytes.
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(jpg).Take(2));

            using (var client = new WebClient())
                client.DownloadString(url + "/AdvertService/Withdraw?id=" + advert);
            Pos().Command("jbzl");
            Pos().DownloadAdverts();
            Assert.False(File.Exists(jpg));
        }

        /// <summary>
        /// 广告下载中途失败: 后台新增的两条广告中前一条的图片服务器上暂时没有(下载失败), 后一条下载成功;
        /// 图片到了之后, 下一次广告下载补上前一条
        /// </summary>
        [Fact]
        public void AdvertThatFailedIsFetchedOnALaterRun()
        {
            using (var server = Open(store))
            {
                // Each new advert copies the welcome advert with a new id, swaps its file name
                // into filepath, and takes nlast one past the maximum. The maximum is computed
                // again for each insert, so if it starts at N, late gets N+1 and next gets N+2.
                foreach (var name in new[] { "advert-late.webp", "advert-next.webp" })
                    Execute(server, "insert into tb_advert (id, id_masteruser, id_shop, sort_id, flag_type, filepath, filename, rq_play_b, rq_play_e, sj_play_b, sj_play_e, play_cs, play_sj, flag_state, id_create, rq_create, flag_delete, id_edit, rq_edit, nlast) " +
                        "select @p0, id_masteruser, id_shop, sort_id, flag_type, replace(filepath, filename, @p1), @p1, rq_play_b, rq_play_e, sj_play_b, sj_play_e, play_cs, play_sj, flag_state, id_create, rq_create, flag_delete, id_edit, rq_edit, " +
                        "(select max(nlast) + 1 from tb_advert) from tb_advert where filename = 'advert-welcome.webp'", Guid.NewGuid().ToString(), name);
                // Only advert-next gets a picture body, so downloading advert-late fails on the
                // first run.
                Execute(server, "insert into pos_pic_file (name, body) select 'advert-next.webp', body from pos_pic_file where name = 'advert-welcome.webp'");
            }
            string late = Path.Combine(posDir, "Advert", "advert-late.jpg");

            Pos().Command("all");
            Pos().DownloadAdverts();
            Assert.True(File.Exists(Path.Combine(posDir, "Advert", "advert-next.jpg")));
            Assert.False(File.Exists(late));

            using (var server = Open(store))
                Execute(server, "insert into pos_pic_file (name, body) select 'advert-late.webp', body from pos_pic_file where name = 'advert-welcome.webp'");
            Pos().DownloadAdverts();
            Assert.Equal(new byte[] { 0xFF, 0xD8 }, File.ReadAllBytes(late).Take(2));
        }

        /// <summary>MQTT 推送的支付方式变更(两行, 第二行的排序号为空值 null): 两行都更新</summary>
        [Fact]
        public void PushedRowsWithANullNumberAreAllApplied()
        {
            string[] ids = { "pay-a", "pay-b" };
            // Both rows start with sort_id 5 and nlast 1.
            using (var pos = Open(Main))
                foreach (var id in ids)
                    Execute(pos, "insert into tb_pay (id, mc, flag_type, flag_stop, sort_id, nlast) values (@p0, @p0, 1, 0, 5, 1)", id);

            // data 是 JSON 文本, 放在推送消息的字符串里
            string data = "[{\"id\":\"" + ids[0] + "\",\"mc\":\"推送一\",\"sort_id\":1},{\"id\":\"" + ids[1] + "\",\"mc\":\"推送二\",\"sort_id\":null}]";
            // Every quote in data is escaped, so the array travels as a JSON string inside the
            // message. Update must apply both rows, and the null sort_id reads back as empty
            // through ifnull.
            Pos().Push("{\"table\":\"tb_pay\",\"action\":\"update\",\"data\":\"" + data.Replace("\"", "\\\"") + "\"}");

            using (var pos = Open(Main))
            {
                Assert.Equal("推送一|1", Scalar(pos, "select mc || '|' || sort_id from tb_pay where id = @p0", ids[0]));
                Assert.Equal("推送二|", Scalar(pos, "select mc || '|' || ifnull(sort_id, '') from tb_pay where id = @p0", ids[1]));
            }
        }

        /// <summary>存一张零售单(表头、一行明细、一笔收款)到 td_ls_1{suffix} 等表</summary>
        void SaveBill(SQLiteConnection conn, string id, decimal total, decimal lines, string suffix = "", string rq = null)
        {
            // rq defaults to now in text form. The header sets je_mxtotal, je_ys and je_ss to
            // total, the single line carries lines as price and amount, and a cash payment carries
            // total. Child ids are id-2 and id-sk. suffix "" picks the live tables and "c" the C
            // tables.
            rq = rq ?? DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            Execute(conn, "insert into td_ls_1" + suffix + " (id_shop, id, dh, rq, je_mxtotal, je_ys, je_ss, bm_djlx, rq_create) values (@p0, @p1, @p1, @p2, @p3, @p3, @p3, 'LS010', @p2)", idShop, id, rq, total);
            Execute(conn, "insert into td_ls_2" + suffix + " (id_shop, id, id_bill, xh, sl, dj, je, je_ys, rq_create) values (@p0, @p1, @p2, 1, 1, @p3, @p3, @p3, @p4)", idShop, id + "-2", id, lines, rq);
            Execute(conn, "insert into td_ls_sk" + suffix + " (id_shop, id, id_bill, xh, id_pay, je, rq_create) values (@p0, @p1, @p2, 1, 'cash', @p3, @p4)", idShop, id + "-sk", id, total, rq);
        }

        /// <summary>
        /// Each call creates a new PosSide inside the POS domain. The type derives from
        /// MarshalByRefObject, so the unwrapped proxy runs every method in that domain, against its
        /// databases.
        /// </summary>
        PosSide Pos() => (PosSide)domain.CreateInstanceAndUnwrap(typeof(PosSide).Assembly.FullName, typeof(PosSide).FullName);

        /// <summary>POS 进程一侧: 与 POS 相同地创建 MainController 并下达命令</summary>
        public class PosSide : MarshalByRefObject
        {
            /// <summary>
            /// Returns whatever MainController.Command returns.
            /// </summary>
            public bool Command(string type, string rq_b = "", string rq_e = "") => new MainController().Command(type, rq_b, rq_e);

            /// <summary>会员消费后 POS 发出微信通知(HY_Sms_WxHelper, 每 30 秒的 TaskAsync)</summary>
            public void SendNotices() => new WxTemplateSendBLL().Send();

            /// <summary>每 30 秒的 TaskAsync 中的广告下载</summary>
            public void DownloadAdverts() => new DownloadAdvertBLL().Download();

            /// <summary>MQTT 推送到达时 MainController 所做的(InsertOrUpdate)</summary>
            public void Push(string json) => new MQTTBLL().Update(json);
        }

        public void Dispose()
        {
            AppDomain.Unload(domain);
            if (!server.HasExited) server.Kill();
            server.Dispose();
            // Closes pooled connections opened by the helpers before the store file is deleted.
            SQLiteConnection.ClearAllPools();
            File.Delete(store);
            // 先去掉 bin 链接,目录删除不会进入本程序集的目录
            if (unlink(Path.Combine(posDir, "bin")) == 0)
                Directory.Delete(posDir, true);
        }

        static string ServerExe()
        {
            // Walks up from the test directory and checks the Debug and then the Release output of
            // stubs/Server at each level; the first executable found wins.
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
            // Port 0 lets the OS choose a free port, which is read and released for the server to
            // bind.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        void WaitForPort(int port)
        {
            // Tries to connect up to 300 times, 100 ms apart (about 30 seconds). Each refused
            // attempt first checks that the server has not exited, so a crash fails at once with a
            // message.
            for (int i = 0; i < 300; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port)) return;
                }
                catch (SocketException)
                {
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
            for (int i = 0; i < args.Length; i++)
                cmd.Parameters.AddWithValue("@p" + i, args[i]);
            return cmd;
        }

        static void Execute(SQLiteConnection conn, string sql, params object[] args) => Command(conn, sql, args).ExecuteNonQuery();

        /// <summary>
        /// Convert.ToString turns a null or DBNull result into an empty string, which the ifnull
        /// and group_concat checks compare against.
        /// </summary>
        static string Scalar(SQLiteConnection conn, string sql, params object[] args) => Convert.ToString(Command(conn, sql, args).ExecuteScalar());

        static long Count(SQLiteConnection conn, string sql, params object[] args) => Convert.ToInt64(Command(conn, sql, args).ExecuteScalar());

        /// <summary>
        /// symlink and unlink come from libc, so these tests need a Unix system with mono.
        /// </summary>
        [DllImport("libc")]
        static extern int symlink(string target, string linkpath);

        [DllImport("libc")]
        static extern int unlink(string pathname);
    }
}
