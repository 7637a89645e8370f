// 后台服务器替身: POS 业务接口的公用部分. Member-system calls (MemberPost, CouponPost, CzkPayBLL) carry an APPID and
// are signed like Utility.SignUtil.SignRequestForHySys: the fields with a key and a value in key order joined as
// k=v with '&', then "&APPKEY=" + the app's key, MD5 of the UTF-8 bytes as upper-case hex. Business calls (WebPost,
// DoPost) are signed with the shop's ticket (Sign.VerifyTicket). Amounts are kept to 4 decimals.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Dapper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    /// <summary>一次会员系统调用的商户与门店</summary>
    public class PosTenant
    {
        public string id_masteruser { get; set; }
        /// <summary>请求所指的门店(没有给出时为 null)</summary>
        public ShopRow shop { get; set; }
        public string id_shop => shop?.id ?? "";
    }

    public static class Pos
    {
        public static string Now => Tenant.Now;

        /// <summary>零售单表缺少报表所读的列时补上(表先由数据交换的上传建出时)</summary>
        [Startup]
        static void BillColumns(Store db, string baseUrl)
        {
            var needed = new Dictionary<string, string[]>
            {
                ["td_ls_1"] = new[] { "id_shop", "dh", "rq", "id_hy", "je_mxtotal", "je_ys", "jf_yd_mxtotal", "id_user", "bm_djlx" },
                ["td_ls_2"] = new[] { "id_shop", "id_bill", "id_shopsp", "id_sp", "sl", "je", "je_ys", "je_payyh_fp" },
                ["td_ls_sk"] = new[] { "id_shop", "id_bill", "id_pay", "je" },
            };
            db.Run(conn =>
            {
                foreach (var table in needed)
                {
                    var have = new HashSet<string>(conn.Query("PRAGMA table_info(" + table.Key + ")").Select(c => (string)((IDictionary<string, object>)c)["name"]), StringComparer.OrdinalIgnoreCase);
                    foreach (var column in table.Value.Where(c => !have.Contains(c)))
                        conn.Execute("ALTER TABLE " + table.Key + " ADD COLUMN " + column);
                }
                return 0;
            });
        }

        public static string NewId() => Guid.NewGuid().ToString();

        /// <summary>按会员系统的方式计算签名("&amp;APPKEY=" 接密钥)</summary>
        public static string ComputeHySys(IDictionary<string, string> parameters, string appkey)
        {
            var sorted = new SortedDictionary<string, string>(parameters);
            var query = new StringBuilder();
            foreach (var kv in sorted)
            {
                if (string.IsNullOrEmpty(kv.Key) || string.IsNullOrEmpty(kv.Value)) continue;
                if (query.Length != 0) query.Append("&");
                query.Append(kv.Key).Append("=").Append(kv.Value);
            }
            query.Append("&APPKEY=").Append(appkey);
            using (var md5 = MD5.Create())
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(query.ToString())).Select(b => b.ToString("X2")));
        }

        /// <summary>
        /// 会员系统调用的校验: APPID 对应的应用, 以其 APPKEY 签名, 门店(shopField 字段, 给出时)属于该商户.
        /// 通过 -> null, 否则失败应答.
        /// </summary>
        public static Reply CheckMemberApp(Request req, Store db, out PosTenant tenant, string shopField = "id_shop")
        {
            tenant = null;
            var app = db.First<dynamic>("SELECT appid, appkey, id_masteruser FROM pos_member_app WHERE appid = @appid", new { appid = req["APPID"] });
            if (app == null) return Reply.Fail("应用未授权(APPID)");
            var fields = req.FormDictionary();
            fields.Remove("sign");
            if (!string.Equals(ComputeHySys(fields, (string)app.appkey), req["sign"], StringComparison.OrdinalIgnoreCase))
                return Reply.Fail("签名错误");
            tenant = new PosTenant { id_masteruser = app.id_masteruser };
            string id_shop = req[shopField];
            if (id_shop != "")
            {
                tenant.shop = Tenant.Shop(db, id_shop, tenant.id_masteruser);
                if (tenant.shop == null) return Reply.Fail("门店不存在");
            }
            return null;
        }

        /// <summary>门店票据签名的业务调用: 签名与门店. 通过 -> null</summary>
        public static Reply CheckTicket(Request req, Store db, out ShopRow shop)
        {
            shop = null;
            if (!Sign.VerifyTicket(req, db)) return Reply.Fail("签名错误");
            shop = Tenant.Shop(db, req["id_shop"], req["id_masteruser"]);
            if (shop == null) return Reply.Fail("门店不存在");
            return null;
        }

        /// <summary>事务中止: 带着失败应答离开 Store.Run, 事务不提交</summary>
        class Abort : Exception
        {
            public Reply Reply { get; }
            public Abort(Reply reply) { Reply = reply; }
        }

        /// <summary>在一个事务里执行: work 回传 Reply 时为失败, 已写入的都撤销; 否则回传 Reply.Result(数据, message)</summary>
        public static Reply Tx(Store db, Func<IDbConnection, object> work, string message = "")
        {
            try
            {
                return db.Run(conn =>
                {
                    var result = work(conn);
                    if (result is Reply reply) throw new Abort(reply);
                    return Reply.Result(result, message);
                });
            }
            catch (Abort abort)
            {
                return abort.Reply;
            }
        }

        public static decimal Dec(object value)
        {
            if (value == null || value is DBNull) return 0m;
            if (value is decimal d) return d;
            if (value is double db) return Round((decimal)db);
            if (value is long l) return l;
            if (value is int i) return i;
            decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out decimal r);
            return r;
        }

        public static decimal Round(decimal value) => Math.Round(value, 4, MidpointRounding.AwayFromZero);

        public static int Int(string value, int def = 0) => int.TryParse(value, out int v) ? v : def;

        public static string Str(object value) => value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);

        /// <summary>日期文本(可解析时为 yyyy-MM-dd HH:mm:ss),否则 def</summary>
        public static string Date(string value, string def)
            => DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime d) ? d.ToString(Tenant.TimeFormat) : def;

        public static JArray Array(string json)
        {
            if (string.IsNullOrWhiteSpace(json)) return new JArray();
            try
            {
                var token = JsonConvert.DeserializeObject<JToken>(json, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
                return token as JArray ?? new JArray(token);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        public static JObject Object(string json)
        {
            if (string.IsNullOrWhiteSpace(json)) return null;
            try
            {
                return JsonConvert.DeserializeObject<JToken>(json, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None }) as JObject;
            }
            catch (JsonException)
            {
                return null;
            }
        }

        public static string S(JToken o, string name) => o?[name] == null || o[name].Type == JTokenType.Null ? "" : o[name].ToString();

        public static decimal D(JToken o, string name) => Dec(S(o, name));

        /// <summary>一页: page 从 0 开始</summary>
        public static List<T> Page<T>(IEnumerable<T> rows, int page, int pageSize)
            => pageSize <= 0 ? rows.ToList() : rows.Skip(Math.Max(page, 0) * pageSize).Take(pageSize).ToList();

        /// <summary>门店商品(按 id, 再按 id_sp)</summary>
        public static dynamic Shopsp(IDbConnection conn, string id_shop, string id_shopsp, string id_sp = "")
            => conn.QueryFirstOrDefault("SELECT * FROM tb_shopsp WHERE id_shop = @id_shop AND flag_delete = 0 AND (id = @id_shopsp OR (@id_shopsp = '' AND id_sp = @id_sp)) LIMIT 1",
                new { id_shop, id_shopsp = id_shopsp ?? "", id_sp = id_sp ?? "" });

        /// <summary>按 单据类型 + 日期 的单号: 前缀 + yyMMddHHmmss + 3 位序号</summary>
        public static string BillNumber(IDbConnection conn, string prefix)
        {
            string name = "dh_" + prefix;
            conn.Execute("INSERT OR IGNORE INTO ts_sequence (name, value) VALUES (@name, 0)", new { name });
            conn.Execute("UPDATE ts_sequence SET value = value + 1 WHERE name = @name", new { name });
            long seq = conn.ExecuteScalar<long>("SELECT value FROM ts_sequence WHERE name = @name", new { name });
            return prefix + DateTime.Now.ToString("yyMMddHHmmss") + (seq % 1000).ToString("000");
        }
    }
}
