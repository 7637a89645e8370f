/*
 * Tests the scale tool's jobs: sending goods to scales, goods and hotkey import, filtering and
 * Excel export, shelf-label sync, price-adjust bills, file download, script execution and host
 * login. They share one CcToolFixture, which xUnit creates once for the class. The fixture points
 * BaseDAL's non-public static database path at an empty file in a new temp directory and writes
 * the settings the jobs read. It runs the schema update and starts an HttpListener on a free
 * loopback port. The listener records each request's path and form and answers every request with
 * a ServiceResult. The database, settings and Requests list are shared, so goods one test adds
 * with AddRang stay visible to the others.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Web;
using System.Xml;
using JalriMex.CcTool.BLL;
using JalriMex.CcTool.DAL;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.UI;
using JalriMex.CcTool.Utility;
using MiniExcelLibs;
using Stubs.Scale;
using Xunit;
using static JalriMex.CcTool.Model.Enums;

namespace Tests.CcTool
{
    /// <summary>
    /// One local database and one settings file for all the tool's jobs, plus a small HTTP listener standing in for
    /// the back office: it keeps each request and answers the paths the jobs call.
    /// </summary>
    public class CcToolFixture : IDisposable
    {
        /// <summary>
        /// Written from the listener's callback thread under lock(Requests); tests read it with
        /// Last after the job under test has returned.
        /// </summary>
        public readonly List<(string Path, NameValueCollection Form)> Requests = new List<(string, NameValueCollection)>();
        private readonly HttpListener _http = new HttpListener();
        /// <summary>
        /// Tests change values through this shared settings object during the run, such as
        /// Product/Database and AutoSendLabel; the host-login test writes back the REMEMBER values
        /// set below.
        /// </summary>
        public readonly IniUtil Ini = new IniUtil(null);

        public CcToolFixture()
        {
            // Each fixture gets its own directory. The zero-byte dbmain.db is the file that
            // DbUpdateBLL.Update works on at the end of this constructor.
            string dir = Path.Combine(Path.GetTempPath(), "cctool-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            File.WriteAllBytes(Path.Combine(dir, "dbmain.db"), new byte[0]);
            // Reflection writes the non-public static _dbmain. This must happen before the update
            // and before any test reaches the database, or they would use a different file.
            typeof(BaseDAL).GetField("_dbmain", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Path.Combine(dir, "dbmain.db"));
            PUtil.TYPE = PTYPE.BSJ;

            // Binding to port 0 makes the OS pick a free port, which is read and released so
            // HttpListener can take it.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            _http.Prefixes.Add(url + "/");
            _http.Start();
            // One BeginGetContext is pending at a time; Serve re-arms it before handling the
            // current request.
            _http.BeginGetContext(Serve, null);

            // The product URL and the remembered business URL both point at the listener. Tests
            // check the ticket, store id S1 and ESL app id M1_app in the posted forms, and DZCBS
            // 22 appears in the RD scale's PLU records.
            Ini.SetValue("Product", "Url", url);
            Ini.SetValue("REMEMBER", "BUSIN_URL", url);
            Ini.SetValue("REMEMBER", "TICKET", "ticket");
            Ini.SetValue("REMEMBER", "STOREID", "S1");
            Ini.SetValue("ESLSETTING", "APPID", "M1_app");
            Ini.SetValue("ESLSETTING", "APPSECRET", "secret");
            Ini.SetValue("PRODUCT", "DZCBS", "22");
            new DbUpdateBLL().Update(false);
        }

        private void Serve(IAsyncResult ar)
        {
            var ctx = _http.EndGetContext(ar);
            _http.BeginGetContext(Serve, null);
            // The body is parsed as a URL-encoded form, so a request without a body yields an
            // empty collection.
            var form = HttpUtility.ParseQueryString(new StreamReader(ctx.Request.InputStream).ReadToEnd());
            string path = ctx.Request.Url.AbsolutePath;
            lock (Requests) Requests.Add((path, form));
            // Only the price-adjust list path, compared after ToLower, gets a one-row array for
            // SP1 with dj_ls 9.9 and dj_hy 9.5. Every other path, including file downloads, gets
            // the object with an empty bm_master. Either way Data is JSON text nested inside the
            // serialized ServiceResult.
            string data = path.ToLower() == "/businessservice/getshopsptjlist"
                ? "[{\"id\":\"SP1\",\"dj_ls\":9.9,\"dj_hy\":9.5}]"
                : "{\"bm_master\":\"\"}";
            byte[] body = System.Text.Encoding.UTF8.GetBytes(JalriMex.CcTool.Utility.JsonConvert.SerializeObject(new ServiceResult { State = "Done", Data = data }));
            ctx.Response.OutputStream.Write(body, 0, body.Length);
            ctx.Response.Close();
        }

        /// <summary>
        /// Builds a complete goods row from a barcode. For example, Goods("20001", "苹果", 5.5m)
        /// gives id ID20001, id_sp SP20001, bm and plu 20001, unit kg, dj_ls and dj_yj 5.5,
        /// flag_state 1 and yxq 7. Any czfs other than 1 gives unit 个.
        /// </summary>
        public static Tb_Shopsp Goods(string barcode, string mc, decimal price, int czfs = 1) => new Tb_Shopsp
        {
            id = "ID" + barcode, id_sp = "SP" + barcode, bm = barcode, barcode = barcode, plu = barcode, mc = mc, dw = czfs == 1 ? "kg" : "个",
            dj_ls = price, dj_yj = price, flag_czfs = czfs, flag_state = 1, yxq = 7
        };

        public void Dispose() => _http.Close();
    }

    /// <summary>
    /// Each test resolves a job through AutoFac or ReflectUtil and checks the result against a
    /// scale stub, the recorded requests or the shared database.
    /// </summary>
    public class CcToolJobTests : IClassFixture<CcToolFixture>
    {
        private readonly CcToolFixture _fixture;

        public CcToolJobTests(CcToolFixture fixture) => _fixture = fixture;

        private static Ts_IpAddress Scale(string brand) => new Ts_IpAddress { xh = 1, check = true, ip = "127.0.0.1", bm_dzc = brand };

        [Fact]
        public void SendToCyScale_GoodsReachTheScaleOverUdp()
        {
            // The Stubs.Scale scale listens on port 5001 and exposes the goods it received;
            // disposing it releases the port for the next test.
            using (var scale = new StandInScale(5001))
            {
                var result = AutoFac.Resolve<ISendBLL>().Send(new List<Tb_Shopsp> { CcToolFixture.Goods("20001", "苹果", 5.5m), CcToolFixture.Goods("20002", "香蕉", 3m) }, new List<Ts_IpAddress> { Scale("CY") });

                // result.Data holds the scales with a success flag each; one scale goes in, so
                // Single expects exactly one back.
                Assert.True(((List<Ts_IpAddress>)result.Data).Single().success);
                var goods = scale.Goods;
                Assert.Equal(new[] { "苹果", "香蕉" }, goods.Select(t => (string)t["mc"]));
                Assert.Equal(5.5m, (decimal)goods[0]["dj_ls"]);
            }
        }

        [Fact]
        public void SendToRdScale_DriverGetsPluRecordsInClustersOfFour()
        {
            string record = Path.GetTempFileName();
            // The RD scale path writes its calls to the file named by CCSCALE_RECORD, one
            // tab-separated line per call. The variable is process-wide, so later tests overwrite
            // it.
            Environment.SetEnvironmentVariable("CCSCALE_RECORD", record);
            // Five goods with barcodes 30001 to 30005 and prices 1 to 5.
            var items = Enumerable.Range(1, 5).Select(i => CcToolFixture.Goods("3000" + i, "商品" + i, i)).ToList();

            var result = AutoFac.Resolve<ISendBLL>().Send(items, new List<Ts_IpAddress> { Scale("RD") });

            Assert.True(((List<Ts_IpAddress>)result.Data).Single().success);
            var lines = File.ReadAllLines(record);
            Assert.Equal("CONNECT\t127.0.0.1", lines.First());
            Assert.Equal("DISCONNECT\t127.0.0.1", lines.Last());
            // Two clusters of four: the second repeats its only record (30005) three times.
            var plu = lines.Where(l => l.StartsWith("PLU")).Select(l => l.Split('\t')).ToList();
            Assert.Equal(new[] { "30001", "30002", "30003", "30004", "30005", "30005", "30005", "30005" }, plu.Select(p => p[1]));
            // From index 3, a PLU record holds the name, 100, 4 and the DZCBS value 22 set in the
            // fixture.
            Assert.Equal(new[] { "商品1", "100", "4", "22" }, plu[0].Skip(3).Take(4));
        }

        [Fact]
        public void SendToTwoScales_EachScaleGetsItsOwnSelection()
        {
            // A fresh record file keeps this test's RD output apart from the previous test's.
            Environment.SetEnvironmentVariable("CCSCALE_RECORD", Path.GetTempFileName());
            var stopped = CcToolFixture.Goods("20012", "旧梨", 4m);
            // flag_state 0 marks this pear as stopped goods.
            stopped.flag_state = 0;
            using (var scale = new StandInScale(5001))
            {
                var rd = Scale("RD");
                var cy = Scale("CY");
                // CY gets xh 2, so the two scales have distinct numbers and CY comes after RD.
                cy.xh = 2;
                var result = AutoFac.Resolve<ISendBLL>().Send(new List<Tb_Shopsp> { CcToolFixture.Goods("20011", "苹果", 5.5m), stopped }, new List<Ts_IpAddress> { rd, cy });

                Assert.True(((List<Ts_IpAddress>)result.Data).All(t => t.success));
                // Only the RD scale leaves out stopped goods; the CY scale after it still gets them.
                Assert.Equal(new[] { "苹果", "旧梨" }, scale.Goods.Select(t => (string)t["mc"]));
            }
        }

        [Fact]
        public void ExportForTldNewScale_KeepsGoodsWithShortBarcodes()
        {
            // ReflectUtil builds the model from the name TLDNew and the suffix ScaleModel. With
            // export set to "1", Send writes an XML file and returns its path in Data. The
            // three-digit barcode 123 must still appear as a PLU node next to the five-digit one.
            var bll = ReflectUtil.Create<IScaleModelBaseBLL>("TLDNew", "ScaleModel");
            var items = new List<Tb_Shopsp> { CcToolFixture.Goods("123", "香葱", 6.5m), CcToolFixture.Goods("20021", "苹果", 5.5m) };

            var result = bll.Send(new Hashtable { { "export", "1" }, { "ips", Scale("TLDNew") }, { "items", items } });

            Assert.True(result.Success);
            var doc = new XmlDocument();
            doc.Load((string)result.Data);
            Assert.Equal(new[] { "123", "20021" }, doc.SelectNodes("/Data/Item/PLU").Cast<XmlNode>().Select(n => n.InnerText));
        }

        [Fact]
        public void ImportGoods_KeepsNamedGoodsWhenOneHasNoName()
        {
            // The second item has a null name; AddRang must store the first and drop only that
            // one.
            new Tb_ShopspBLL().AddRang(new List<Tb_Shopsp> { CcToolFixture.Goods("91001", "核桃", 20m), CcToolFixture.Goods("91002", null, 3m) }, PriceFlow.Default);

            var list = new Tb_ShopspBLL().GetList();
            Assert.Equal("核桃", list.Single(t => t.barcode == "91001").mc);
            Assert.DoesNotContain(list, t => t.barcode == "91002");
        }

        [Fact]
        public void SocketListener_StoresGoodsThatOtherSoftwareSendsToPort1688()
        {
            // ListenSocket opens port 1688; the sleep below gives it time to bind before the
            // client connects.
            AutoFac.Resolve<ISocketBLL>().ListenSocket();
            // Each field is sent as one ASCII digit byte per hex digit (0x30 | digit).
            string Digits(string hex) => string.Concat(hex.Select(c => "3" + c));
            // The frame starts with 02 and uses the fixed field values of this test input.
            string packet = "02" + new string('0', 32) + Digits("00000001") + Digits("00012345") + new string('0', 8)
                + Digits("0ef30a1f0000".PadRight(48, '0')) + Digits("00000226") + new string('0', 12) + Digits("0000") + Digits("00");
            // Padding to 246 hex digits plus the closing 03 gives 248 digits, so 124 bytes are
            // written after CodingStrToByte.
            packet = packet.PadRight(246, '0') + "03";
            Thread.Sleep(500);
            using (var client = new TcpClient("127.0.0.1", 1688))
                client.GetStream().Write(packet.CodingStrToByte(), 0, packet.Length / 2);

            Tb_Shopsp stored = null;
            // The goods are stored on the listener's own thread, so the test polls up to 50 times,
            // 200 ms apart (about 10 seconds). The sleep in the iterator runs after each failed
            // lookup.
            for (int i = 0; i < 50 && stored == null; i++, Thread.Sleep(200))
                stored = new Tb_ShopspBLL().GetList().FirstOrDefault(t => t.barcode == "74565");
            Assert.NotNull(stored);
            Assert.Equal("苹果", stored.mc);
            Assert.Equal(5.5m, stored.dj_ls);
            // Goods received this way must be stored as weighed (flag_czfs 1) and active
            // (flag_state 1).
            Assert.Equal((1, 1), (stored.flag_czfs, stored.flag_state));
        }

        [Fact]
        public void ExcelImport_ReadsMappedColumnsAndTellsWeighedGoodsByUnit()
        {
            string xlsx = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            MiniExcel.SaveAs(xlsx, new[]
            {
                new Dictionary<string, object> { ["条码"] = "6901234567890", ["品名"] = "大米", ["单位"] = "kg", ["售价"] = "4.5" },
                new Dictionary<string, object> { ["条码"] = "40001", ["品名"] = "鸡蛋", ["单位"] = "盒", ["售价"] = "12" },
            });
            // Each config row gives the order, the display name, the Tb_Shopsp field and the
            // workbook column it is read from; 条码 feeds both barcode and bm.
            var config = new DataTable();
            foreach (var c in new[] { "序号", "列名", "字段", "导入字段" }) config.Columns.Add(c);
            config.Rows.Add("1", "商品条码", "barcode", "条码");
            config.Rows.Add("2", "商品编码", "bm", "条码");
            config.Rows.Add("3", "商品名称", "mc", "品名");
            config.Rows.Add("4", "单位", "dw", "单位");
            config.Rows.Add("5", "零售价", "dj_ls", "售价");
            // The mapping goes to Global.ItemConfig as JSON, and the workbook path goes to
            // Product/Database, where the Excel reader looks for both.
            TextUtil.WriteToFile(Global.ItemConfig, JalriMex.CcTool.Utility.JsonConvert.SerializeObject(config), true);
            _fixture.Ini.SetValue("Product", "Database", xlsx);

            var result = ReflectUtil.Create<IGetItemBaseBLL>("Excel", "Tb_Shopsp_").GetList();

            var list = (List<Tb_Shopsp>)result.Data;
            // The 13-digit barcode comes back as its first seven digits, 6901234. The unit kg
            // gives flag_czfs 1 and 盒 gives 2.
            Assert.Equal(new[] { "6901234", "40001" }, list.Select(t => t.barcode));
            Assert.Equal(new[] { 1, 2 }, list.Select(t => t.flag_czfs));
            Assert.Equal(4.5m, list[0].dj_ls);
        }

        [Fact]
        public void Hotkeys_ImportKeepsKnownBarcodesAndCountsUnknownOnes()
        {
            // Only 50001 exists in goods, so the hotkey for 59999 is counted as one failure and
            // not stored. The kept hotkey gets its name 西瓜 from the goods row.
            new Tb_ShopspBLL().AddRang(new List<Tb_Shopsp> { CcToolFixture.Goods("50001", "西瓜", 2m) }, PriceFlow.Default);
            var bll = AutoFac.Resolve<ITb_Scale_HotkeyBLL>();

            var result = bll.Import(new List<Tb_Scale_Hotkey> { new Tb_Scale_Hotkey { barcode = "50001", hotkey = "12" }, new Tb_Scale_Hotkey { barcode = "59999", hotkey = "13" } });

            Assert.Contains("导入失败：1", result.Message.Single());
            var key = bll.GetList().Single(t => t.barcode == "50001");
            Assert.Equal(("12", "西瓜"), (key.hotkey, key.mc));
            Assert.DoesNotContain(bll.GetList(), t => t.barcode == "59999");
            // 编辑后保存：按主键更新
            bll.AddRang(new List<Tb_Scale_Hotkey> { new Tb_Scale_Hotkey { id = key.id, id_shopsp = key.id_shopsp, barcode = "50001", hotkey = "15" } });
            // Single throws if a second row exists for 50001, so this also proves AddRang updated
            // the existing row instead of adding one.
            Assert.Equal("15", bll.GetList().Single(t => t.barcode == "50001").hotkey);
        }

        [Fact]
        public void FilterAndExport_SelectRowsBySqlAndWriteColumnsUnderTheirTitles()
        {
            var list = new List<Tb_Shopsp> { CcToolFixture.Goods("60001", "红苹果", 6m), CcToolFixture.Goods("60002", "青苹果", 2m), CcToolFixture.Goods("60003", "梨", 8m) };
            DataTable full = list.ToDataTable();
            // Clone copies only the schema. The matching rows are copied in through ItemArray and
            // converted back with ToList; of the three goods, only 60001 has 苹果 in its name and a
            // price above 3.
            var table = full.Clone();
            foreach (var row in full.Select(" mc like '%苹果%'  and  dj_ls > '3' ")) table.Rows.Add(row.ItemArray);
            var filtered = table.ToList<Tb_Shopsp>();
            Assert.Equal(new[] { "60001" }, filtered.Select(t => t.barcode));

            string xlsx = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xlsx");
            // Read back with the header row, the name column appears under its title 商品名称, and
            // id_sp is not among the exported columns.
            MiniExcel.SaveAs(xlsx, ReflectUtil.GetData(filtered), overwriteFile: true);
            var rows = MiniExcel.Query(xlsx, useHeaderRow: true).Cast<IDictionary<string, object>>().ToList();
            Assert.Equal("红苹果", rows.Single()["商品名称"]);
            Assert.False(rows.Single().ContainsKey("id_sp"));
        }

        [Fact]
        public void ShelfLabelSync_PostsNewGoodsOnceAndMarksThemSent()
        {
            _fixture.Ini.SetValue("PRODUCT", "AutoSendLabel", "1");
            new Tb_ShopspBLL().AddRang(new List<Tb_Shopsp> { CcToolFixture.Goods("70001", "葡萄", 15m) }, PriceFlow.Default);
            var send = AutoFac.Resolve<ISendBLL>();

            // Async posts the unsent goods to /ThirdService/SyncShopSp with the ESL app id and the
            // goods JSON in the data field. The second call must fail, since 70001 is then marked
            // as sent.
            var result = send.Async();

            Assert.True(result.Success, string.Join(",", result.Message));
            var post = _fixture.Requests.Last(r => r.Path == "/ThirdService/SyncShopSp");
            Assert.Equal("M1_app", post.Form["appid"]);
            Assert.Contains("\"barcode\":\"70001\"", post.Form["data"]);
            Assert.False(send.Async().Success);
        }

        [Fact]
        public void PriceAdjustBill_TakesBillPricesForLocalWeighedGoods()
        {
            // The row is inserted with id SP1 so it matches the id in the listener's price reply.
            // Its local prices 8 and 7 must become 9.9 and 9.5, and dj_yj must take the retail
            // price 9.9.
            new BaseDAL().Execute("insert into tb_shopsp (id, id_sp, id_kcsp, bm, mc, barcode, dw, dj_ls, dj_hy, flag_czfs, flag_state, flag_delete, id_shop, rq_create) values ('SP1','SP1','SP1','80001','牛肉','80001','kg',8,7,1,1,0,'S1','2026-01-01')");

            var result = AutoFac.Resolve<ITb_ShopspBLL>().GetItemBill(new Hashtable { { "bill_type", "BTNTJD" }, { "dh", "TJ001" } });

            var item = ((List<Tb_Shopsp>)result.Data).Single();
            Assert.Equal(("牛肉", 9.9m, 9.5m, 9.9m), (item.mc, item.dj_ls, item.dj_hy, item.dj_yj));
            // The request must carry the bill number, the shop from REMEMBER/STOREID and a
            // non-empty sign.
            var post = _fixture.Requests.Last(r => r.Path.ToLower() == "/businessservice/getshopsptjlist");
            Assert.Equal(("TJ001", "S1"), (post.Form["dh"], post.Form["id_shop"]));
            Assert.False(string.IsNullOrEmpty(post.Form["sign"]));
        }

        [Fact]
        public void ServiceFileDownload_ReplacesAStaleLocalCopy()
        {
            // The file starts with the text "partial". Afterwards it must hold exactly the
            // listener's default reply, so the old content was replaced, not appended to.
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "partial");

            new Tb_ShopspBLL().Download(_fixture.Ini.GetValue("Product", "Url") + "/bsjeslservice.zip", file);

            Assert.Equal(JalriMex.CcTool.Utility.JsonConvert.SerializeObject(new ServiceResult { State = "Done", Data = "{\"bm_master\":\"\"}" }), File.ReadAllText(file));
        }

        [Fact]
        public void ServiceScript_ThatWritesMuchToItsErrorOutputRunsToItsEnd()
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string script = Path.Combine(dir, "INSTALL.sh");
            // The script writes 100 lines of 1000 zeros to standard error before echoing done, and
            // needs sh, seq and chmod. Execute must keep reading that output while it waits, or a
            // full pipe can block the script.
            File.WriteAllText(script, "#!/bin/sh\nfor i in $(seq 100); do printf '%01000d\\n' 0 >&2; done\necho done\n");
            var chmod = System.Diagnostics.Process.Start("chmod", "+x " + script);
            chmod.WaitForExit();

            // Execute runs on a task with a 30-second limit, so a hang fails the test instead of
            // stalling the run.
            var run = System.Threading.Tasks.Task.Run(() => CmdUtil.Execute(null, dir: dir, fileName: script));

            Assert.True(run.Wait(TimeSpan.FromSeconds(30)) && run.Result);
        }

        [Fact]
        public void HostLogin_OpensTheScalePageUnderTheHostsShopAndFastSendAsksForScales()
        {
            string ipconfig = DirUtil.IPConfig;
            // Without the IP config file no scales are set up, which is why FastSend below must
            // fail with ErrorLevel.Setting.
            if (File.Exists(ipconfig)) File.Delete(ipconfig);
            try
            {
                var init = new FrmInit();
                // SSOLogin must return the manager form and store the host's shop S9 and master
                // user M9 in REMEMBER.
                using (var form = init.SSOLogin(new Account { id_shop = "S9", id_masteruser = "M9", ticket = "t9" }, 1, 0))
                    Assert.IsType<FrmMamager>(form);
                Assert.Equal(("S9", "M9"), (_fixture.Ini.GetValue("REMEMBER", "STOREID"), _fixture.Ini.GetValue("REMEMBER", "ID_MASTERUSER")));

                var result = init.FastSend().Result;
                Assert.Equal((false, ErrorLevel.Setting), (result.Success, result.Level));
            }
            finally
            {
                // The login overwrites shared settings, so these lines restore the type and the
                // REMEMBER values the fixture set, which other tests in the class rely on.
                PUtil.TYPE = PTYPE.BSJ;
                _fixture.Ini.SetValue("REMEMBER", "STOREID", "S1");
                _fixture.Ini.SetValue("REMEMBER", "TICKET", "ticket");
                _fixture.Ini.SetValue("REMEMBER", "BUSIN_URL", _fixture.Ini.GetValue("Product", "Url"));
            }
        }
    }
}
