// 后台服务器替身: 后台客户端(ERP)业务接口的公用部分. The client signs every business form with the shop's ticket
// (JalriMex.ERP.Utility.SignUtil.SignRequest: the non-empty fields in key order as k=v joined with '&', "&key=" +
// ticket, MD5 upper-case hex) and posts the values as they are, without URL-encoding; some callers sign a field
// before replacing its '+' by "%2b", others after, so the signature is checked over the raw and over the decoded
// values. Its micro-mall calls (BaseBLL.DoPostForWsc) also carry the headers clientId ("masteruser_shop") and
// clientToken (the login entity as JSON, AES/ECB/PKCS7 with the ticket as key, Base64) and take their answer as a
// BaseResult {Success, Message[], Data, Level}; the other calls take a ServiceResult (Reply.Result / Reply.Fail).
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using Dapper;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StandInServer
{
    public static class Erp
    {
        /// <summary>
        /// 与 POS 共用的表: 缺少的表建出, 缺少的列补上(POS 的表结构在先). Downloaded tables get no column that may hold a
        /// null: the client stores a null as '' and reads numbers and dates back from it.
        /// </summary>
        [Startup]
        static void SharedTables(Store db, string baseUrl)
        {
            const string text = "TEXT", number = "REAL DEFAULT 0", flag = "INTEGER DEFAULT 0";
            var needed = new Dictionary<string, string>
            {
                ["tb_gys"] = "id_masteruser,bm,mc,zjm,lxr,tel,companytel,email,zipcode,address,id_gysfl,bz,id_create,rq_create,id_edit,rq_edit:" + text + ";flag_state:INTEGER DEFAULT 1;flag_delete,nlast:" + flag,
                ["td_jh_1"] = "id_masteruser,id_shop,dh,rq,bm_djlx,id_gys,id_ck,id_jbr,id_user,id_create,bz,dh_origin,id_bill_origin,bm_djlx_origin,rq_sh,id_user_sh,rq_create,id_edit,rq_edit:" + text
                    + ";je_mxtotal,je_sf:" + number + ";flag_cancel,flag_finish,flag_sh,flag_delete:" + flag,
                ["td_jh_2"] = "id_masteruser,id_bill,id_shopsp,id_kcsp,id_sp,barcode,dw,scrq,bz:" + text + ";sort_id,flag_zs:" + flag + ";sl,sl_total,dj,je:" + number + ";zhl,zk:REAL DEFAULT 1",
                ["tz_kc_flow"] = "id_masteruser,id_shop,id_ck,id_kcsp,id_sp,id_shopsp,id_bill,dh,bm_djlx,id_gys,rq:" + text + ";sl,dj,je:" + number,
                ["tb_shopsp"] = "id_pp,pic_path,dw_jz,id_create:" + text + ";flag_dayclear,flag_bh:" + flag + ";sl_kc_min,sl_kc_max,bhzq,sl_bh_minsale,lykd,lykd_cx,tax_rate_in,zl:" + number,
            };
            db.Run(conn =>
            {
                foreach (var table in needed)
                {
                    conn.Execute("CREATE TABLE IF NOT EXISTS " + table.Key + " (id TEXT PRIMARY KEY)");
                    var have = Columns(conn, table.Key);
                    foreach (var group in table.Value.Split(';'))
                        foreach (var column in group.Split(':')[0].Split(',').Where(c => !have.Contains(c)))
                            conn.Execute("ALTER TABLE " + table.Key + " ADD COLUMN " + column + " " + group.Split(':')[1]);
                }
                // 没有变更序号的供应商(由别处写入)取一个, 客户端才能下载到
                foreach (var id in conn.Query<string>("SELECT id FROM tb_gys WHERE ifnull(nlast, 0) = 0").ToList())
                    conn.Execute("UPDATE tb_gys SET nlast = @n WHERE id = @id", new { n = db.NextNlast(conn), id });
                return 0;
            });
        }

        public static HashSet<string> Columns(IDbConnection conn, string table)
            => new HashSet<string>(conn.Query("PRAGMA table_info(" + table + ")").Select(c => (string)((IDictionary<string, object>)c)["name"]), StringComparer.OrdinalIgnoreCase);

        /// <summary>插入一行, 只写表中有的列(共用表的列由别处决定)</summary>
        public static void Insert(IDbConnection conn, string table, IDictionary<string, object> row)
        {
            var have = Columns(conn, table);
            Store.Insert(conn, table, row.Where(kv => have.Contains(kv.Key)).ToDictionary(kv => kv.Key, kv => kv.Value));
        }

        #region 校验

        /// <summary>请求体原样的字段(未解码); 查询串的字段随后</summary>
        static List<KeyValuePair<string, string>> RawFields(Request req)
        {
            var list = new List<KeyValuePair<string, string>>();
            foreach (var part in (req.Body ?? "").Split('&'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0) list.Add(new KeyValuePair<string, string>(part.Substring(0, eq), part.Substring(eq + 1)));
            }
            return list;
        }

        /// <summary>签名是否为门店票据对其余字段(除 excluded 外, 原样或解码后)的签名</summary>
        public static bool Signed(Request req, string ticket, params string[] excluded)
        {
            string sign = req["sign"];
            if (sign == "" || string.IsNullOrEmpty(ticket)) return false;
            var skip = new HashSet<string>(excluded.Concat(new[] { "sign" }));
            var raw = new Dictionary<string, string>();
            foreach (var kv in RawFields(req).Where(kv => !skip.Contains(kv.Key)))
                raw[kv.Key] = kv.Value;
            if (raw.Count == 0)
                foreach (var kv in req.FormDictionary().Where(kv => !skip.Contains(kv.Key)))
                    raw[kv.Key] = kv.Value;
            var decoded = raw.ToDictionary(kv => kv.Key, kv => HttpUtility.UrlDecode(kv.Value, Encoding.UTF8));
            return string.Equals(Sign.Compute(raw, ticket), sign, StringComparison.OrdinalIgnoreCase)
                || string.Equals(Sign.Compute(decoded, ticket), sign, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>一般业务调用(ServiceResult): 门店(id_shop)与票据签名. 通过 -> null</summary>
        public static Reply CheckTicket(Request req, Store db, out ShopRow shop, params string[] excluded)
        {
            shop = Tenant.Shop(db, req["id_shop"], req["id_masteruser"] == "" ? null : req["id_masteruser"]);
            if (shop == null) return Reply.Fail("门店不存在");
            if (!Signed(req, shop.ticket, excluded)) return Reply.Fail("签名错误");
            return Tenant.CheckShop(shop);
        }

        /// <summary>
        /// 微商城调用(BaseResult): 门店取自 clientId, 否则 id_shop_master / id_shop; 票据签名; clientToken 以票据解开后
        /// 须是该商户的登录信息. 通过 -> null
        /// </summary>
        public static Reply CheckWsc(Request req, Store db, out ShopRow shop)
        {
            shop = null;
            string clientId = req.Headers?["clientId"] ?? "";
            int cut = clientId.IndexOf('_');
            string id_shop = cut > 0 ? clientId.Substring(cut + 1) : (req["id_shop_master"] != "" ? req["id_shop_master"] : req["id_shop"]);
            shop = Tenant.Shop(db, id_shop);
            if (shop == null) return Fail("门店不存在");
            if (cut > 0 && clientId.Substring(0, cut) != shop.id_masteruser) return Fail("商户与门店不符");
            if (!Signed(req, shop.ticket)) return Fail("签名错误");
            JObject token;
            try
            {
                token = JObject.Parse(Decrypt(req.Headers?["clientToken"] ?? "", shop.ticket));
            }
            catch (Exception)
            {
                return Fail("登录信息无效,请重新登录", 8);
            }
            if ((string)token["id_cyuser"] != shop.id_masteruser) return Fail("登录信息无效,请重新登录", 8);
            if (Tenant.CheckShop(shop) != null) return Fail("您还未购买服务信息或已超过有效期 不允许操作");
            return null;
        }

        /// <summary>clientToken 的解密(AES/ECB/PKCS7, 密钥为票据的 UTF-8 字节补零到 32 字节)</summary>
        static string Decrypt(string base64, string key)
        {
            var keyBytes = new byte[32];
            byte[] src = Encoding.UTF8.GetBytes(key ?? "");
            System.Array.Copy(src, keyBytes, Math.Min(src.Length, keyBytes.Length));
            using (var aes = new RijndaelManaged { Key = keyBytes, Mode = CipherMode.ECB, Padding = PaddingMode.PKCS7 })
            using (var decryptor = aes.CreateDecryptor())
            {
                byte[] data = Convert.FromBase64String(base64);
                return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, 0, data.Length));
            }
        }

        #endregion

        #region 应答

        /// <summary>微商城应答 BaseResult(成功)</summary>
        public static Reply Ok(object data, string message)
            => Reply.Json(new { Success = true, Message = new[] { message }, Data = data, Level = 7 });

        /// <summary>微商城应答 BaseResult(失败; Level 4 = Error)</summary>
        public static Reply Fail(string message, int level = 4)
            => Reply.Json(new { Success = false, Message = new[] { message }, Data = (object)null, Level = level });

        /// <summary>事务中止: 带着失败应答离开 Store.Run, 事务不提交</summary>
        public class Abort : Exception
        {
            public Reply Reply { get; }
            public Abort(Reply reply) { Reply = reply; }
        }

        /// <summary>在一个事务里执行, work 中 throw new Abort(应答) 时撤销</summary>
        public static Reply Tx(Store db, Func<IDbConnection, Reply> work)
        {
            try
            {
                return db.Run(work);
            }
            catch (Abort abort)
            {
                return abort.Reply;
            }
        }

        #endregion

        #region 取值

        public static string Now => Tenant.Now;

        public static string NewId() => Guid.NewGuid().ToString();

        public static string Str(object value) => value == null || value is DBNull ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);

        public static decimal Dec(object value)
        {
            if (value == null || value is DBNull) return 0m;
            if (value is double d) return Math.Round((decimal)d, 4);
            decimal.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Any, CultureInfo.InvariantCulture, out decimal r);
            return r;
        }

        public static string S(JToken o, string name) => o?[name] == null || o[name].Type == JTokenType.Null ? "" : o[name].ToString();

        public static decimal D(JToken o, string name) => Dec(S(o, name));

        /// <summary>日期文本(客户端按其区域格式传来)统一为 yyyy-MM-dd HH:mm:ss, 不能解析时为 def</summary>
        public static string Date(string value, string def)
        {
            foreach (var culture in new[] { CultureInfo.InvariantCulture, CultureInfo.GetCultureInfo("zh-CN") })
                if (DateTime.TryParse(value, culture, DateTimeStyles.None, out DateTime d)) return d.ToString(Tenant.TimeFormat);
            return def;
        }

        public static JArray Array(string json)
        {
            try
            {
                var token = JsonConvert.DeserializeObject<JToken>(string.IsNullOrWhiteSpace(json) ? "[]" : json, new JsonSerializerSettings { DateParseHandling = DateParseHandling.None });
                return token as JArray ?? new JArray(token);
            }
            catch (JsonException)
            {
                return null;
            }
        }

        /// <summary>行的空值写成 ""(客户端按文本读)</summary>
        public static Dictionary<string, object> Row(object row)
        {
            var dic = new Dictionary<string, object>((IDictionary<string, object>)row);
            foreach (var key in dic.Keys.ToList())
                if (dic[key] == null) dic[key] = "";
            return dic;
        }

        public static List<Dictionary<string, object>> Rows(IDbConnection conn, string sql, object param = null)
            => conn.Query(sql, param).Select(Row).ToList();

        /// <summary>单号: 前缀 + yyMMddHHmmss + 3 位序号(序号按前缀计)</summary>
        public static string BillNumber(IDbConnection conn, string prefix)
        {
            string name = "dh_" + prefix;
            conn.Execute("INSERT OR IGNORE INTO ts_sequence (name, value) VALUES (@name, 0)", new { name });
            conn.Execute("UPDATE ts_sequence SET value = value + 1 WHERE name = @name", new { name });
            long seq = conn.ExecuteScalar<long>("SELECT value FROM ts_sequence WHERE name = @name", new { name });
            return prefix + DateTime.Now.ToString("yyMMddHHmmss") + (seq % 1000).ToString("000");
        }

        /// <summary>门店商品(按门店商品 id, 否则按商品 id)</summary>
        public static dynamic Shopsp(IDbConnection conn, ShopRow shop, string id_shopsp, string id_sp = "")
            => conn.QueryFirstOrDefault("SELECT * FROM tb_shopsp WHERE id_shop = @s AND flag_delete = 0 AND (id = @id_shopsp OR (id_sp = @id_sp AND @id_sp <> '')) ORDER BY id = @id_shopsp DESC LIMIT 1",
                new { s = shop.id, id_shopsp = id_shopsp ?? "", id_sp = id_sp ?? "" });

        /// <summary>门店某库存商品的库存(库存台账之和, 减去上传的零售单; 没有这些表时不计)</summary>
        public static decimal Stock(IDbConnection conn, ShopRow shop, string id_kcsp)
        {
            decimal kc = Dec(conn.ExecuteScalar<double?>("SELECT ifnull(sum(CAST(sl AS REAL)), 0) FROM tz_kc_flow WHERE id_shop = @s AND id_kcsp = @k", new { s = shop.id, k = id_kcsp }));
            if (Columns(conn, "td_ls_2").Contains("id_shopsp"))
                kc -= Dec(conn.ExecuteScalar<double?>("SELECT ifnull(sum(CAST(l.sl AS REAL) * ifnull(p.zhl, 1)), 0) FROM td_ls_2 l JOIN tb_shopsp p ON p.id = l.id_shopsp WHERE l.id_shop = @s AND p.id_kcsp = @k",
                    new { s = shop.id, k = id_kcsp }));
            return kc;
        }

        #endregion
    }
}
