// 后台服务器替身: 数据交换服务(stand-in of the back-office data-exchange service the EDI library calls):
//   SOAP 1.1 /MQDataService.asmx  Init / Get / Send / Remove (BinaryData in, BaseResult or BinaryData out);
//   /MQDataService/Package/{id}.zip  the init package that Init's answer points at;
//   /PosMQService/AddPosOrder, /ShopspService/GetShopspBynlast, /ExchangeService/Get  (interface mode, signed with
//   the shop's ticket); /mqttservice/registerdevice, /systemservice/updatelszdmqttstate  (MQTT registration).
// Download packages are zipped SQLite files holding, for each table the request's tablelist names, the store's rows
// of that table newer than the client's nlast, scoped to the shop's tenant (id_masteruser) and shop (id_shop).
// Query answers wait in exchange_message until the client removes them (a message of mode 'fail' with rq_begin and
// rq_end asks the client to send its bills of that period again); uploaded bills (td_* tables) are kept in the store
// under their own table names.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Dapper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public static class ExchangeService
    {
        static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly XNamespace Tns = "http://tempuri.org/";
        static readonly Regex Name = new Regex("^[A-Za-z_][A-Za-z0-9_]*$");
        /// <summary>不随数据包下发的表</summary>
        static readonly string[] NotForDownload = { "ts_signkey", "ts_sequence", "ts_soft" };

        [Startup]
        static void Tables(Store db, string baseUrl)
        {
            db.Execute(@"CREATE TABLE IF NOT EXISTS exchange_message (id TEXT PRIMARY KEY, id_shop TEXT, mode TEXT, body BLOB, rq_create TEXT, rq_begin TEXT, rq_end TEXT);
                CREATE TABLE IF NOT EXISTS exchange_package (id TEXT PRIMARY KEY, id_shop TEXT, body BLOB, rq_create TEXT);
                CREATE TABLE IF NOT EXISTS exchange_device (devicesn TEXT PRIMARY KEY, id_masteruser TEXT, id_shop TEXT, rq_register TEXT, rq_mqtt TEXT);");
            // 旧存储的 exchange_message 补上重传时间段的列
            var have = db.Run(conn => Erp.Columns(conn, "exchange_message"));
            foreach (var column in new[] { "rq_begin", "rq_end" }.Where(c => !have.Contains(c)))
                db.Execute("ALTER TABLE exchange_message ADD COLUMN " + column + " TEXT");
        }

        #region SOAP MQDataService

        [Route("/MQDataService.asmx")]
        static Reply MQDataService(Request req, Store db)
        {
            XElement call;
            try
            {
                call = XDocument.Parse(req.Body).Root.Element(Soap + "Body").Elements().First();
            }
            catch (Exception ex)
            {
                return Fault("soap:Client", "请求不是 SOAP 报文: " + ex.Message);
            }
            // 唯一的参数 BinaryData: 每个属性一个子元素
            var data = (call.Elements().FirstOrDefault()?.Elements() ?? Enumerable.Empty<XElement>())
                .GroupBy(e => e.Name.LocalName).ToDictionary(g => g.Key, g => g.First().Value);
            string Field(string name) => data.TryGetValue(name, out string v) ? v : "";

            string method = call.Name.LocalName;
            var shop = Tenant.Shop(db, Field("Branch"));
            if (shop == null && method != "Get")
                return SoapReply(method, Result("Fail", "门店不存在"));
            switch (method)
            {
                case "Init":
                    {
                        var tables = WithPackage(Field("Body"), RequestedTables);
                        var id = Guid.NewGuid().ToString("N");
                        var body = BuildPackage(db, tables, WithPackage(Field("Body"), TableSchemas), shop, true);
                        db.Execute("INSERT INTO exchange_package (id, id_shop, body, rq_create) VALUES (@id, @id_shop, @body, @rq)",
                            new { id, id_shop = shop.id, body, rq = Tenant.Now });
                        return SoapReply(method, Result("Done", "", req.BaseUrl + "/MQDataService/Package/" + id + ".zip"));
                    }
                case "Get":
                    {
                        var message = db.Rows("SELECT id, mode, body, rq_begin, rq_end FROM exchange_message WHERE id_shop = @id_shop ORDER BY rq_create, rowid LIMIT 1",
                            new { id_shop = Field("Branch") }).FirstOrDefault();
                        if (message == null)
                            return SoapReply(method, null);
                        var body = message["body"] as byte[] ?? new byte[0];
                        return SoapReply(method, new Dictionary<string, object>
                        {
                            ["Id"] = message["id"],
                            ["Mode"] = message["mode"],
                            ["Branch"] = Field("Branch"),
                            ["Extension"] = "zip",
                            ["DataProcess"] = "sqlite",
                            ["MessageId"] = message["id"],
                            ["Begin"] = message["rq_begin"],
                            ["End"] = message["rq_end"],
                            ["Body"] = body,
                            ["Length"] = body.Length,
                        });
                    }
                case "Send":
                    if (Field("Mode").ToLower() == "query")
                    {
                        // 基本数据请求: 比客户端 nlast 新的数据打成一个包,等客户端 Get
                        var body = BuildPackage(db, WithPackage(Field("Body"), RequestedTables), WithPackage(Field("Body"), TableSchemas), shop, false);
                        if (body == null)
                            return SoapReply(method, Result("Done", "没有新的数据"));
                        db.Execute("INSERT INTO exchange_message (id, id_shop, mode, body, rq_create) VALUES (@id, @id_shop, 'update', @body, @rq)",
                            new { id = Guid.NewGuid().ToString("N"), id_shop = shop.id, body, rq = Tenant.Now });
                        return SoapReply(method, Result("Done", "数据包已生成"));
                    }
                    else
                    {
                        // 业务数据上传: 包内 td_* 表的行存入同名表
                        var uploaded = WithPackage(Field("Body"), conn => conn.Query<string>("SELECT name FROM sqlite_master WHERE type = 'table' AND name LIKE 'td!_%' ESCAPE '!'")
                            .ToDictionary(t => t, t => Rows(conn, "SELECT * FROM " + t)));
                        int count = db.Run(conn => uploaded.Sum(t => Save(conn, t.Key, t.Value)));
                        return SoapReply(method, Result("Done", "上传记录" + count + "条"));
                    }
                case "Remove":
                    {
                        int n = db.Execute("DELETE FROM exchange_message WHERE id = @id AND id_shop = @id_shop", new { id = Field("MessageId"), id_shop = shop.id });
                        return SoapReply(method, n > 0 ? Result("Done", "") : Result("Fail", "数据包不存在"));
                    }
                default:
                    return Fault("soap:Client", "没有此方法: " + method);
            }
        }

        [Route("/MQDataService/Package/*")]
        static Reply Package(Request req, Store db)
        {
            var id = Path.GetFileNameWithoutExtension(req.Path);
            var body = db.Scalar<byte[]>("SELECT body FROM exchange_package WHERE id = @id", new { id });
            if (body == null)
                return Reply.Text("no such package", status: 404);
            return new Reply { ContentType = "application/zip", Body = body };
        }

        static Dictionary<string, object> Result(string state, string message, string data = null)
            => new Dictionary<string, object> { ["State"] = state, ["Message"] = message, ["Data"] = data };

        /// <summary>SOAP 应答: &lt;MethodResponse&gt;&lt;MethodResult&gt; 下每个属性一个元素(byte[] 为 base64);result 为 null 时没有 Result 元素</summary>
        static Reply SoapReply(string method, IDictionary<string, object> result)
        {
            var response = new XElement(Tns + (method + "Response"));
            if (result != null)
                response.Add(new XElement(Tns + (method + "Result"), result.Where(kv => kv.Value != null)
                    .Select(kv => new XElement(Tns + kv.Key, kv.Value is byte[] bytes ? Convert.ToBase64String(bytes) : kv.Value))));
            return Envelope(response, 200);
        }

        static Reply Fault(string code, string message)
            => Envelope(new XElement(Soap + "Fault", new XElement("faultcode", code), new XElement("faultstring", message)), 500);

        static Reply Envelope(XElement content, int status)
        {
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", content));
            return Reply.Text("<?xml version=\"1.0\" encoding=\"utf-8\"?>" + envelope.ToString(SaveOptions.DisableFormatting), "text/xml; charset=utf-8", status);
        }

        #endregion

        #region 接口方式(busin_url)

        /// <summary>上传一张零售单: data = {ls_1_data, ls_2_data[], ls_sk_data[]}</summary>
        [Route("/PosMQService/AddPosOrder")]
        static Reply AddPosOrder(Request req, Store db)
        {
            if (!Sign.VerifyTicket(req, db)) return Reply.Fail("签名错误");
            var data = JsonConvert.DeserializeObject<JObject>(req["data"], new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
            if (!(data?["ls_1_data"] is JObject ls1) || string.IsNullOrEmpty((string)ls1["id"]))
                return Reply.Fail("单据数据为空");
            int count = db.Run(conn =>
                Save(conn, "td_ls_1", new List<Dictionary<string, object>> { Row(ls1) })
                + Save(conn, "td_ls_2", (data["ls_2_data"] as JArray ?? new JArray()).OfType<JObject>().Select(Row).ToList())
                + Save(conn, "td_ls_sk", (data["ls_sk_data"] as JArray ?? new JArray()).OfType<JObject>().Select(Row).ToList()));
            return Reply.Result(count, "上传成功");
        }

        /// <summary>门店商品: nlast 之后变更的行</summary>
        [Route("/ShopspService/GetShopspBynlast")]
        static Reply GetShopspBynlast(Request req, Store db)
        {
            if (!Sign.VerifyTicket(req, db)) return Reply.Fail("签名错误");
            var shop = Tenant.Shop(db, req["id_shop"], req["id_masteruser"]);
            if (shop == null) return Reply.Fail("门店不存在");
            long.TryParse(req["nlast"], out long nlast);
            return Reply.Result(NoNulls(TableRows(db, "tb_shopsp", nlast, shop)));
        }

        /// <summary>按 json_str [{table, name, nlast}] 返回 {表名: nlast 之后变更的行}</summary>
        [Route("/ExchangeService/Get")]
        static Reply ExchangeGet(Request req, Store db)
        {
            if (!Sign.VerifyTicket(req, db)) return Reply.Fail("签名错误");
            var shop = Tenant.Shop(db, req["id_shop"], req["id_masteruser"]);
            if (shop == null) return Reply.Fail("门店不存在");
            var result = new Dictionary<string, object>();
            foreach (JObject t in JArray.Parse(string.IsNullOrEmpty(req["json_str"]) ? "[]" : req["json_str"]))
            {
                string table = (string)t["table"];
                if (TableColumns(db, table).Count > 0)
                    result[table] = NoNulls(TableRows(db, table, (long?)t["nlast"] ?? 0, shop));
            }
            return Reply.Result(result);
        }

        /// <summary>MQTT 设备注册: 返回本服务所在主机上的代理地址与该终端的连接参数</summary>
        [Route("/mqttservice/registerdevice")]
        static Reply RegisterDevice(Request req, Store db)
        {
            var shop = Tenant.Shop(db, req["id_shop"], req["id_masteruser"]);
            if (shop == null || req["devicesn"] == "") return Reply.Fail("设备参数错误");
            db.Execute("INSERT INTO exchange_device (devicesn, id_masteruser, id_shop, rq_register) VALUES (@devicesn, @m, @s, @rq) ON CONFLICT(devicesn) DO UPDATE SET id_masteruser = @m, id_shop = @s, rq_register = @rq",
                new { devicesn = req["devicesn"], m = shop.id_masteruser, s = shop.id, rq = Tenant.Now });
            return Reply.Result(JsonConvert.SerializeObject(new
            {
                mqtthost = new Uri(req.BaseUrl).Host,
                mqttport = "1883",
                username = shop.id,
                password = Tenant.Ticket(db, shop),
                client_id = req["devicesn"],
                topic = req["devicekind"] + "/" + shop.id_masteruser + "/" + shop.id,
                deviceid = req["devicesn"],
            }));
        }

        /// <summary>记录终端使用 MQTT 的时间</summary>
        [Route("/systemservice/updatelszdmqttstate")]
        static Reply UpdateLszdMqttState(Request req, Store db)
        {
            if (!Sign.VerifyTicket(req, db)) return Reply.Fail("签名错误");
            if (req["id_lszd"] == "") return Reply.Fail("缺少终端");
            db.Execute("INSERT INTO exchange_device (devicesn, id_masteruser, id_shop, rq_mqtt) VALUES (@id_lszd, @m, @s, @rq) ON CONFLICT(devicesn) DO UPDATE SET rq_mqtt = @rq",
                new { id_lszd = req["id_lszd"], m = req["id_masteruser"], s = req["id_shop"], rq = Tenant.Now });
            return Reply.Result(null);
        }

        #endregion

        #region 数据包与存储

        /// <summary>解开请求包(zip 内的 SQLite 文件)逐个读取</summary>
        static Dictionary<string, T> WithPackage<T>(string base64, Func<SQLiteConnection, Dictionary<string, T>> read)
        {
            var result = new Dictionary<string, T>(StringComparer.OrdinalIgnoreCase);
            if (string.IsNullOrEmpty(base64)) return result;
            string dir = Path.Combine(Path.GetTempPath(), "exchange-" + Guid.NewGuid().ToString("N"));
            try
            {
                Directory.CreateDirectory(dir);
                using (var zip = new ZipArchive(new MemoryStream(Convert.FromBase64String(base64))))
                    foreach (var entry in zip.Entries.Where(e => e.Name != ""))
                    {
                        string file = Path.Combine(dir, Guid.NewGuid().ToString("N"));
                        entry.ExtractToFile(file);
                        using (var conn = new SQLiteConnection("Data Source=" + file))
                        {
                            conn.Open();
                            foreach (var kv in read(conn))
                                result[kv.Key] = kv.Value;
                        }
                    }
            }
            finally
            {
                SQLiteConnection.ClearAllPools();
                try { Directory.Delete(dir, true); } catch (IOException) { }
            }
            return result;
        }

        /// <summary>请求包 tablelist 中的表及客户端已有的最大 nlast</summary>
        static Dictionary<string, long> RequestedTables(SQLiteConnection conn)
            => conn.Query("SELECT name, field, val FROM tablelist").Cast<IDictionary<string, object>>()
                .Where(r => r["name"] is string)
                .GroupBy(r => (string)r["name"], StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => g.Where(r => "nlast".Equals(r["field"])).Select(r => Convert.ToInt64(r["val"] ?? 0L)).DefaultIfEmpty(0L).Max());

        /// <summary>请求包(客户端的中间库)中各表的建表语句</summary>
        static Dictionary<string, string> TableSchemas(SQLiteConnection conn)
            => conn.Query("SELECT name, sql FROM sqlite_master WHERE type = 'table' AND sql IS NOT NULL").Cast<IDictionary<string, object>>()
                .GroupBy(r => (string)r["name"], StringComparer.OrdinalIgnoreCase)
                .ToDictionary(g => g.Key, g => (string)g.First()["sql"]);

        /// <summary>数据包: 一个 SQLite 文件(poslite.db),每张请求的表一份存储中的表结构与行(存储中没有的表按请求包的结构建成空表);没有行且 always 为 false 时返回 null</summary>
        static byte[] BuildPackage(Store db, Dictionary<string, long> tables, Dictionary<string, string> schemas, ShopRow shop, bool always)
        {
            string file = Path.Combine(Path.GetTempPath(), "exchange-" + Guid.NewGuid().ToString("N") + ".db");
            try
            {
                int total = 0;
                using (var conn = new SQLiteConnection("Data Source=" + file))
                {
                    conn.Open();
                    using (var tran = conn.BeginTransaction())
                    {
                        foreach (var t in tables)
                        {
                            var columns = TableColumns(db, t.Key);
                            if (columns.Count == 0)
                            {
                                if (schemas.TryGetValue(t.Key, out string schema) && Name.IsMatch(t.Key) && !NotForDownload.Contains(t.Key.ToLower()))
                                    conn.Execute(schema, transaction: tran);
                                continue;
                            }
                            var rows = TableRows(db, t.Key, t.Value, shop);
                            conn.Execute("CREATE TABLE " + t.Key + " (" + string.Join(", ", columns.Select(c => c.Key + " " + c.Value)) + ")", transaction: tran);
                            foreach (var row in rows)
                                Store.Insert(conn, t.Key, row);
                            total += rows.Count;
                        }
                        tran.Commit();
                    }
                }
                SQLiteConnection.ClearAllPools();
                if (total == 0 && !always) return null;
                var zipped = new MemoryStream();
                using (var zip = new ZipArchive(zipped, ZipArchiveMode.Create))
                    zip.CreateEntryFromFile(file, "poslite.db");
                return zipped.ToArray();
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>存储中可下发的表的列(名 -> 类型);不是这样的表时为空</summary>
        static Dictionary<string, string> TableColumns(Store db, string table)
        {
            var columns = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            if (string.IsNullOrEmpty(table) || !Name.IsMatch(table) || table.StartsWith("exchange_") || NotForDownload.Contains(table.ToLower()))
                return columns;
            if (db.Scalar<long>("SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = @table COLLATE NOCASE", new { table }) == 0)
                return columns;
            foreach (var c in db.Rows("PRAGMA table_info(" + table + ")"))
                columns[(string)c["name"]] = c["type"] as string ?? "";
            return columns;
        }

        /// <summary>表中 nlast 之后变更的行,按门店所属商户与门店限定(表有这些列时)</summary>
        static List<Dictionary<string, object>> TableRows(Store db, string table, long nlast, ShopRow shop)
        {
            var columns = TableColumns(db, table);
            var where = new List<string> { "1 = 1" };
            if (columns.ContainsKey("nlast")) where.Add("CAST(nlast AS INTEGER) > @nlast");
            if (columns.ContainsKey("id_masteruser")) where.Add("id_masteruser = @id_masteruser");
            if (columns.ContainsKey("id_shop")) where.Add("id_shop = @id_shop");
            return db.Rows("SELECT * FROM " + table + " WHERE " + string.Join(" AND ", where) + (columns.ContainsKey("nlast") ? " ORDER BY CAST(nlast AS INTEGER)" : ""),
                new { nlast, id_masteruser = shop.id_masteruser, id_shop = shop.id });
        }

        /// <summary>存入上传的行: 表或列不存在时补上,同 id 的行被替换;返回行数</summary>
        static int Save(IDbConnection conn, string table, List<Dictionary<string, object>> rows)
        {
            if (!Name.IsMatch(table) || rows.Count == 0) return 0;
            conn.Execute("CREATE TABLE IF NOT EXISTS " + table + " (id TEXT PRIMARY KEY)");
            var existing = new HashSet<string>(conn.Query("PRAGMA table_info(" + table + ")").Select(c => (string)((IDictionary<string, object>)c)["name"]), StringComparer.OrdinalIgnoreCase);
            foreach (var column in rows.SelectMany(r => r.Keys).Where(k => Name.IsMatch(k) && !existing.Contains(k)).Distinct(StringComparer.OrdinalIgnoreCase).ToList())
            {
                conn.Execute("ALTER TABLE " + table + " ADD COLUMN " + column);
                existing.Add(column);
            }
            foreach (var row in rows)
            {
                var values = row.Where(kv => Name.IsMatch(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value);
                if (values.TryGetValue("id", out object id))
                    conn.Execute("DELETE FROM " + table + " WHERE id = @id", new { id });
                Store.Insert(conn, table, values);
            }
            return rows.Count;
        }

        static List<Dictionary<string, object>> Rows(IDbConnection conn, string sql)
            => conn.Query(sql).Select(r => new Dictionary<string, object>((IDictionary<string, object>)r)).ToList();

        static Dictionary<string, object> Row(JObject o)
            => o.Properties().ToDictionary(p => p.Name, p => p.Value is JValue v ? v.Value : p.Value.ToString(Formatting.None));

        /// <summary>接口应答中的空值写成 "" (客户端按第一行的类型建表,空值无法放入)</summary>
        static List<Dictionary<string, object>> NoNulls(List<Dictionary<string, object>> rows)
        {
            foreach (var row in rows)
                foreach (var key in row.Keys.ToList())
                    if (row[key] == null) row[key] = "";
            return rows;
        }

        #endregion
    }
}
