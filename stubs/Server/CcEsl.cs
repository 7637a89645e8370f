// 后台服务器替身: 电子价签服务, called by the scale tool (JalriMex.CcTool SendBLL, BaseBLL.GetKey, MQTTBLL) at its
// [PRODUCT] URL:
//   /ThirdService/GetAppSetting  username + pwd (MD5), signed with the fixed key of ts_signkey purpose 'esl'; answers
//                                the tenant's label app {AppID, AppSecret} (made at the first request)
//   /ThirdService/SyncShop       appid + data [ThirdShop]; registers the shop codes and answers {bm_master}
//   /ThirdService/SyncShopSp(V2) appid + data [ThirdItem]; keeps the goods per shop code and barcode
//   /MQTTService/Register        appid + id_shop + data {machine_code}; answers the MQTT connection of the machine
//                                and leaves its subscription to esl/{id_masteruser}/{id_shop} (QoS 1) on the broker
//                                (Debian's mosquitto on this host, port 1883) as a persistent session of its client_id
//   /MQTTService/CheckService    /LocalSvcService/Check: appid + id_shop + devicesn; whether the shop may run the
//                                label service (MQTT), or runs the local label service
// These calls are signed like Sign.Compute with the app's secret (appid, data/ts ... then "&key=" + appsecret).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using Dapper;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public static class CcEsl
    {
        public class EslApp
        {
            public string appid { get; set; }
            public string appsecret { get; set; }
            public string id_masteruser { get; set; }
        }

        public class EslShop
        {
            public string bm { get; set; }
            public int flag_state { get; set; }
            public int flag_localsvc { get; set; }
        }

        /// <summary>价签应用与签名校验: 通过 -> null</summary>
        static Reply CheckApp(Request req, Store db, out EslApp app)
        {
            app = db.First<EslApp>("SELECT * FROM cc_esl_app WHERE appid = @appid", new { appid = req["appid"] });
            if (app == null) return Reply.Fail("应用不存在");
            if (!Sign.Verify(req, new[] { app.appsecret })) return Reply.Fail("签名错误");
            return null;
        }

        /// <summary>商户的总店(没有时为该商户的任一门店)</summary>
        static ShopRow HeadShop(Store db, string id_masteruser)
            => db.First<ShopRow>("SELECT * FROM tb_shop WHERE id_masteruser = @m AND flag_delete = 0 ORDER BY id = id_shop_master DESC, bm LIMIT 1", new { m = id_masteruser });

        static JArray Data(Request req)
        {
            try
            {
                return JArray.Parse(req["data"]);
            }
            catch (Exception)
            {
                return null;
            }
        }

        static string S(JToken item, string name) => item[name]?.Type == JTokenType.Null ? "" : (string)item[name] ?? "";

        static decimal? D(JToken item, string name)
            => item[name] == null || item[name].Type == JTokenType.Null ? (decimal?)null : (decimal)item[name];

        static int I(JToken item, string name) => item[name] == null || item[name].Type == JTokenType.Null ? 0 : (int)item[name];

        /// <summary>价签账号取应用: 账号密码与服务期核对, 商户没有应用时生成一个</summary>
        [Route("/ThirdService/GetAppSetting")]
        static Reply GetAppSetting(Request req, Store db)
        {
            if (!Sign.VerifyKey(req, db, "esl")) return Reply.Fail("签名错误");
            var user = Tenant.FindUser(db, req["username"]);
            var fail = Tenant.CheckPassword(user, req["pwd"]);
            if (fail != null) return fail;
            fail = Tenant.CheckShop(HeadShop(db, user.id_masteruser));
            if (fail != null) return fail;
            var app = db.Run(conn =>
            {
                conn.Execute("INSERT INTO cc_esl_app (appid, appsecret, id_masteruser, id_user, rq_create) SELECT @appid, @appsecret, @m, @u, @now WHERE NOT EXISTS (SELECT 1 FROM cc_esl_app WHERE id_masteruser = @m)",
                    new { appid = user.id_masteruser + "_" + Guid.NewGuid().ToString("N").Substring(0, 8), appsecret = Guid.NewGuid().ToString("N").ToUpperInvariant(), m = user.id_masteruser, u = user.id, now = Tenant.Now });
                return conn.QueryFirst<EslApp>("SELECT * FROM cc_esl_app WHERE id_masteruser = @m", new { m = user.id_masteruser });
            });
            return Reply.Result(new { AppID = app.appid, AppSecret = app.appsecret });
        }

        /// <summary>同步门店: 没有编码的总店登记为商户总店的编码; 回传门店在价签系统的编码 bm_master</summary>
        [Route("/ThirdService/SyncShop")]
        static Reply SyncShop(Request req, Store db)
        {
            var fail = CheckApp(req, db, out EslApp app);
            if (fail != null) return fail;
            var shops = Data(req);
            if (shops == null || shops.Count == 0) return Reply.Fail("门店数据为空");
            if (shops.Any(shop => S(shop, "bm") == "" && I(shop, "flag_master") != 1)) return Reply.Fail("门店编码不能为空");
            var head = HeadShop(db, app.id_masteruser);
            string bm_master = null;
            db.Run(conn =>
            {
                foreach (var shop in shops)
                {
                    string bm = S(shop, "bm"), mc = S(shop, "mc");
                    if (bm == "")
                    {
                        bm = head?.bm ?? "";
                        mc = head?.mc ?? mc;
                    }
                    conn.Execute(@"INSERT INTO cc_esl_shop (appid, bm, id, mc, flag_master, flag_state, rq_create, rq_edit) VALUES (@appid, @bm, @bm, @mc, @flag_master, @flag_state, @now, @now)
                        ON CONFLICT(appid, bm) DO UPDATE SET mc = @mc, flag_master = @flag_master, flag_state = @flag_state, rq_edit = @now",
                        new { app.appid, bm, mc, flag_master = I(shop, "flag_master"), flag_state = I(shop, "flag_state"), now = Tenant.Now });
                    bm_master = bm_master ?? bm;
                }
                return 0;
            });
            return Reply.Result(new { bm_master });
        }

        /// <summary>同步门店商品(每页一批): 按门店编码与条码保存, 门店须已同步</summary>
        [Route("/ThirdService/SyncShopSp")]
        [Route("/ThirdService/SyncShopSpV2")]
        static Reply SyncShopSp(Request req, Store db)
        {
            var fail = CheckApp(req, db, out EslApp app);
            if (fail != null) return fail;
            var items = Data(req);
            if (items == null || items.Count == 0) return Reply.Fail("商品数据为空");
            var shops = new HashSet<string>(db.Query<string>("SELECT bm FROM cc_esl_shop WHERE appid = @appid AND flag_state = 1", new { app.appid }));
            foreach (var item in items)
            {
                if (!shops.Contains(S(item, "id_shop"))) return Reply.Fail("门店[" + S(item, "id_shop") + "]未同步");
                if (S(item, "barcode") == "") return Reply.Fail("商品[" + S(item, "mc") + "]条码不能为空");
            }
            db.Run(conn =>
            {
                foreach (var item in items)
                    conn.Execute(@"INSERT OR REPLACE INTO cc_esl_sp (appid, id_shop, barcode, bm, mc, dw, gg, cd, dj_ls, dj_hy, dj_cx, dj_xj, cx_start, cx_end, cx_time_b, cx_time_e,
                            flag_state, flag_czfs, flag_delete, flag_nosyncprice, flag_source, data, rq_edit)
                        VALUES (@appid, @id_shop, @barcode, @bm, @mc, @dw, @gg, @cd, @dj_ls, @dj_hy, @dj_cx, @dj_xj, @cx_start, @cx_end, @cx_time_b, @cx_time_e,
                            @flag_state, @flag_czfs, @flag_delete, @flag_nosyncprice, @flag_source, @data, @now)",
                        new
                        {
                            app.appid, id_shop = S(item, "id_shop"), barcode = S(item, "barcode"), bm = S(item, "bm"), mc = S(item, "mc"), dw = S(item, "dw"),
                            gg = S(item, "gg"), cd = S(item, "cd"), dj_ls = D(item, "dj_ls"), dj_hy = D(item, "dj_hy"), dj_cx = D(item, "dj_cx"), dj_xj = D(item, "dj_xj"),
                            cx_start = S(item, "cx_start"), cx_end = S(item, "cx_end"), cx_time_b = S(item, "cx_time_b"), cx_time_e = S(item, "cx_time_e"),
                            flag_state = I(item, "flag_state"), flag_czfs = I(item, "flag_czfs"), flag_delete = I(item, "flag_delete"),
                            flag_nosyncprice = I(item, "flag_nosyncprice"), flag_source = I(item, "flag_source"), data = item.ToString(Newtonsoft.Json.Formatting.None), now = Tenant.Now,
                        });
                return 0;
            });
            return Reply.Result(new { count = items.Count }, "同步成功");
        }

        static void Device(Store db, string devicesn, string appid, string id_shop, string kind)
            => db.Execute("INSERT OR REPLACE INTO cc_esl_device (devicesn, appid, id_shop, kind, rq_register) VALUES (@devicesn, @appid, @id_shop, @kind, @now)",
                new { devicesn, appid, id_shop, kind, now = Tenant.Now });

        /// <summary>MQTT 注册: 回传本服务所在主机上的代理与该机器的连接参数(密码为这些参数以应用密钥的签名)</summary>
        [Route("/MQTTService/Register")]
        static Reply Register(Request req, Store db)
        {
            var fail = CheckApp(req, db, out EslApp app);
            if (fail != null) return fail;
            string machine_code;
            try
            {
                machine_code = (string)JObject.Parse(req["data"])["machine_code"] ?? "";
            }
            catch (Exception)
            {
                machine_code = "";
            }
            if (machine_code == "") return Reply.Fail("机器码不能为空");
            Device(db, machine_code, app.appid, req["id_shop"], "mqtt");
            var connect = new Dictionary<string, string>
            {
                ["appid"] = app.appid, ["client_id"] = machine_code, ["mqtthost"] = new Uri(req.BaseUrl).Host,
                ["timestamp"] = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds().ToString(), ["username"] = app.appid,
                ["topic"] = "esl/" + app.id_masteruser + "/" + req["id_shop"],
            };
            connect["password"] = Sign.Compute(connect, app.appsecret);
            try
            {
                Subscribe(connect);
            }
            catch (Exception ex)
            {
                Console.WriteLine("MQTT 订阅未留下(" + connect["mqtthost"] + ":1883): " + ex.Message);
            }
            return Reply.Result(connect);
        }

        /// <summary>
        /// 在代理上为机器留下订阅(持久会话): 以它的 client_id 不清会话地连接, 以 QoS 1 订阅门店的价签主题, 断开.
        /// 机器之后以同一 client_id、CleanSession=false 连接时代理续用此会话, 推送到主题的价格(断开期间的也保留)送达机器.
        /// </summary>
        static void Subscribe(Dictionary<string, string> connect)
        {
            using (var tcp = new TcpClient(connect["mqtthost"], 1883))
            {
                var stream = tcp.GetStream();
                stream.ReadTimeout = 5000;
                Packet(stream, 0x10, Str("MQTT"), new byte[] { 4, 0xC0, 0, 60 }, Str(connect["client_id"]), Str(connect["username"]), Str(connect["password"]));
                var ack = Read(stream, 0x20);
                if (ack[1] != 0) throw new Exception("CONNACK " + ack[1]);
                Packet(stream, 0x82, new byte[] { 0, 1 }, Str(connect["topic"]), new byte[] { 1 });
                if (Read(stream, 0x90)[2] == 0x80) throw new Exception("SUBACK refused");
                Packet(stream, 0xE0);
            }
        }

        internal static byte[] Str(string value)
        {
            var bytes = Encoding.UTF8.GetBytes(value);
            return new[] { (byte)(bytes.Length >> 8), (byte)bytes.Length }.Concat(bytes).ToArray();
        }

        internal static void Packet(Stream stream, byte header, params byte[][] parts)
        {
            var body = parts.SelectMany(p => p).ToArray();
            var packet = new List<byte> { header };
            int length = body.Length;
            do
            {
                packet.Add((byte)(length % 128 | (length >= 128 ? 0x80 : 0)));
                length /= 128;
            } while (length > 0);
            packet.AddRange(body);
            stream.Write(packet.ToArray(), 0, packet.Count);
        }

        /// <summary>读到类型为 type 的应答包, 回传其余部分; 会话里存着的推送(PUBLISH)不确认, 留给机器</summary>
        internal static byte[] Read(Stream stream, byte type)
        {
            while (true)
            {
                int header = stream.ReadByte(), length = 0, shift = 0, b;
                do
                {
                    b = stream.ReadByte();
                    if (b < 0) throw new EndOfStreamException();
                    length |= (b & 0x7F) << shift;
                    shift += 7;
                } while ((b & 0x80) != 0);
                var body = new byte[length];
                for (int read = 0, n; read < length; read += n)
                    if ((n = stream.Read(body, read, length - read)) <= 0) throw new EndOfStreamException();
                if ((header & 0xF0) == type) return body;
                if ((header & 0xF0) != 0x30) throw new Exception("MQTT packet " + header);
            }
        }

        /// <summary>门店的价签服务: 门店已同步且在用, 商户服务未到期</summary>
        static Reply CheckShop(Request req, Store db, EslApp app, out EslShop shop)
        {
            shop = db.First<EslShop>("SELECT * FROM cc_esl_shop WHERE appid = @appid AND bm = @bm", new { app.appid, bm = req["id_shop"] });
            if (shop == null || shop.flag_state != 1 || Tenant.CheckShop(HeadShop(db, app.id_masteruser)) != null)
                return Reply.Fail("该门店未开启服务权限，请联系经销商");
            if (req["devicesn"] == "") return Reply.Fail("设备号不能为空");
            return null;
        }

        /// <summary>检查 MQTT 价签服务</summary>
        [Route("/MQTTService/CheckService")]
        static Reply CheckService(Request req, Store db)
        {
            var fail = CheckApp(req, db, out EslApp app);
            if (fail == null) fail = CheckShop(req, db, app, out EslShop _);
            if (fail != null) return fail;
            Device(db, req["devicesn"], app.appid, req["id_shop"], "mqtt");
            return Reply.Result(new { id_shop = req["id_shop"], devicesn = req["devicesn"] }, "服务已开通");
        }

        /// <summary>检查本地价签服务: 门店设为本地服务时通过</summary>
        [Route("/LocalSvcService/Check")]
        static Reply LocalSvcCheck(Request req, Store db)
        {
            var fail = CheckApp(req, db, out EslApp app);
            if (fail != null) return fail;
            fail = CheckShop(req, db, app, out EslShop shop);
            if (fail != null) return fail;
            if (shop.flag_localsvc != 1) return Reply.Fail("该门店未开启本地服务");
            Device(db, req["devicesn"], app.appid, req["id_shop"], "local");
            return Reply.Result(new { id_shop = req["id_shop"], devicesn = req["devicesn"] }, "本地服务已开通");
        }
    }
}
