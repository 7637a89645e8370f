/*
 * Base for the business classes. It keeps one login context in static fields shared by every
 * instance, reads local, system, shop and platform parameters, and posts signed form requests to
 * remote services. Local values come either from the cached ts_locals list (GetLocal) or from a
 * fresh database read (GetLocalDB). Context fields load lazily on first use and stay until they
 * are reassigned. Every remote call goes through FullUrl, optional signing and then Send. The
 * reply becomes T, ServiceResult, BaseResult or PageData, and network failures become result
 * objects instead of exceptions.
 */
using DAL;
using log4net;
using Model;
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Utility;
using static Model.Enums;

namespace BLL
{
    /// <summary>
    /// 业务基类：登录上下文（门店、主账号、用户、终端）、本地参数、日志、接口调用与事务
    /// </summary>
    public abstract class BaseBLL
    {
        #region 日志
        public static readonly ILog Log = LogManager.GetLogger("SYSLOG");
        public static readonly ILog PayLog = LogManager.GetLogger("PAYLOG");
        public static readonly ILog ApiLog = LogManager.GetLogger("APILOG");
        public static readonly ILog EdiLog = LogManager.GetLogger("EDILOG");
        #endregion

        #region 数据库
        /// <summary>
        /// 业务数据库
        /// </summary>
        public static FlagDbType dbType = FlagDbType.sqlite;

        /// <summary>
        /// 在指定数据库上执行事务
        /// </summary>
        protected void Transaction(Action<IDbConnection, IDbTransaction> action, FlagDbType? parameter = null, IsolationLevel isolation = IsolationLevel.ReadCommitted)
        {
            // A null parameter falls back to the shared dbType, and ReadCommitted is the default
            // isolation.
            new BaseDAL<object>(parameter ?? dbType).ExecTransaction(action, isolation);
        }

        /// <summary>
        /// 在指定数据库上执行事务，返回执行结果
        /// </summary>
        protected BaseResult Transaction(Func<IDbConnection, IDbTransaction, BaseResult> func, FlagDbType? parameter = null, IsolationLevel isolation = IsolationLevel.ReadCommitted)
        {
            return new BaseDAL<object>(parameter ?? dbType).ExecTransaction(func, isolation);
        }

        /// <summary>
        /// 拼接SQL的字符串转义
        /// </summary>
        protected string SqlStr(string value)
        {
            // Doubles single quotes for embedding in a literal, e.g. it's becomes it''s; null
            // stays null.
            return value?.Replace("'", "''");
        }
        #endregion

        #region 本地参数 ts_local
        private static List<Ts_Local> _ts_locals;
        /// <summary>
        /// 本地参数缓存，置空后下次读取时重新加载
        /// </summary>
        public static List<Ts_Local> ts_locals
        {
            get
            {
                // Loaded once and then kept; assigning null makes the next read reload. A failed
                // load gives an empty list, so lookups return null rather than throwing.
                if (_ts_locals == null)
                {
                    _ts_locals = new Ts_LocalDAL(dbType).Get() ?? new List<Ts_Local>();
                }
                return _ts_locals;
            }
            set { _ts_locals = value; }
        }

        private static string GetLocal(string bm)
        {
            // Returns null when the code is missing from the cache.
            return ts_locals.FirstOrDefault(a => a.bm == bm)?.value;
        }

        /// <summary>
        /// 直接读库（注册写入后缓存可能未刷新）
        /// </summary>
        private static string GetLocalDB(string bm)
        {
            // Reads the table on every call and bypasses the cache; a missing code gives an empty
            // string.
            return new Ts_LocalDAL(dbType).Get()?.FirstOrDefault(a => a.bm == bm)?.value ?? string.Empty;
        }

        private static int GetLocalInt(string bm, int def)
        {
            int value;
            // A missing or unparseable value gives def.
            return int.TryParse(GetLocal(bm), out value) ? value : def;
        }

        protected static IniUtil _pos_ini = new IniUtil(AppDomain.CurrentDomain.BaseDirectory + "pos.ini");

        public static string _id_shop;
        public string id_shop
        {
            get
            {
                // An empty string counts as not loaded, so a missing id_shop is read from the
                // database again on each access; the id fields below behave the same way.
                if (string.IsNullOrEmpty(_id_shop))
                {
                    _id_shop = GetLocalDB("id_shop");
                }
                return _id_shop;
            }
            set { _id_shop = value; }
        }

        public static string _id_masteruser;
        public string id_masteruser
        {
            get
            {
                if (string.IsNullOrEmpty(_id_masteruser))
                {
                    _id_masteruser = GetLocalDB("id_masteruser");
                }
                return _id_masteruser;
            }
            set { _id_masteruser = value; }
        }

        private static string _id_user;
        /// <summary>
        /// 当前登录用户
        /// </summary>
        public string id_user
        {
            get
            {
                if (string.IsNullOrEmpty(_id_user))
                {
                    // Taken from LogonModel.user. It stays empty until a user is logged on, and
                    // once filled it is kept until it is reassigned.
                    _id_user = LogonModel.user?.id;
                }
                return _id_user;
            }
            set { _id_user = value; }
        }

        private static string _id_lszd;
        /// <summary>
        /// 零售终端
        /// </summary>
        public string id_lszd
        {
            get
            {
                if (string.IsNullOrEmpty(_id_lszd))
                {
                    _id_lszd = GetLocalDB("id_lszd");
                }
                return _id_lszd;
            }
            set { _id_lszd = value; }
        }

        private static string _id_lsjb;
        /// <summary>
        /// 当前用户未交班的班次
        /// </summary>
        public string id_lsjb
        {
            get
            {
                // Needs id_user: it looks up that user's open shift in the Local database and
                // caches the shift id.
                if (string.IsNullOrEmpty(_id_lsjb) && !string.IsNullOrEmpty(id_user))
                {
                    _id_lsjb = new Td_Ls_Jb_1DAL(FlagDbType.Local).GetModel(id_user)?.id;
                }
                return _id_lsjb;
            }
            set { _id_lsjb = value; }
        }

        /// <summary>
        /// These read the database on every access, unlike mc_shop and bm_shop, which use the
        /// cache.
        /// </summary>
        public string id_cyuser => GetLocalDB("id_cyuser");
        public string id_shop_master => GetLocalDB("id_shop_master");
        public string ticket => GetLocalDB("ticket");
        public string mc_shop => GetLocal("mc_shop");
        public string bm_shop => GetLocal("bm");

        private static Tb_Shop _shop;
        /// <summary>
        /// 当前门店
        /// </summary>
        public Tb_Shop shop
        {
            get
            {
                // Loaded once from id_shop; a later change to id_shop does not reload it unless
                // shop is set to null.
                if (_shop == null)
                {
                    _shop = new Tb_ShopDAL(dbType).GetItem(new { id = id_shop });
                }
                return _shop;
            }
            set { _shop = value; }
        }

        private static string _mac;
        /// <summary>
        /// 本机MAC地址
        /// </summary>
        public static string mac
        {
            get
            {
                if (string.IsNullOrEmpty(_mac))
                {
                    _mac = SystemUtil.GetMacLocal();
                }
                return _mac;
            }
            set { _mac = value; }
        }

        /// <summary>
        /// 人脸服务是否开启缓存：1 开启 0 关闭 空 未查询
        /// </summary>
        public static string openfaceservice;

        #region 电子秤条码
        public static string dzc_bs => GetLocal("dzc_bs");
        /// <summary>
        /// Defaults to "0" when the setting is absent.
        /// </summary>
        public static string barcode_13_tj => GetLocal("barcode_13_tj") ?? "0";
        public static string barcode_type => GetLocal("barcode_type");
        public static string barcode_type2 => GetLocal("barcode_type2");
        public static string unit_type => GetLocal("unit_type");
        public static string base_tj_scale => GetLocal("base_tj_scale");
        /// <summary>
        /// Digit counts fall back to 3, 0, 2 and 2 when missing or not numeric; zero or negative
        /// stored values are kept as they are.
        /// </summary>
        public static int barcode_zl_digit => GetLocalInt("barcode_zl_digit", 3);
        public static int barcode_sl_digit => GetLocalInt("barcode_sl_digit", 0);
        public static int barcode_dj_digit => GetLocalInt("barcode_dj_digit", 2);
        public static int barcode_je_digit => GetLocalInt("barcode_je_digit", 2);
        public static string open_smspok => GetLocal("open_smspok");
        #endregion

        #region 打印
        /// <summary>
        /// Print digit counts default to 2 when missing or not numeric.
        /// </summary>
        public int je_print_digit => GetLocalInt("print_je_digit", 2);
        public int sl_print_digit => GetLocalInt("print_sl_digit", 2);
        public int dj_print_digit => GetLocalInt("print_dj_digit", 2);
        public static string _pos_print_currency_symbol => GetLocal("pos_print_currency_symbol") ?? "0";
        public static string _money_symbol => GetLocal("money_symbol") ?? "¥";
        #endregion
        #endregion

        #region 系统参数 ts_parm / ts_parm_shop / ts_parm_terrace
        /// <summary>
        /// 系统参数，不存在时返回空串
        /// </summary>
        public string GetParamList(string parmcode)
        {
            // Each call reads the whole parameter table again; a missing code gives an empty
            // string.
            return new Ts_ParmDAL(dbType).Get()?.FirstOrDefault(a => a.parmcode == parmcode)?.parmvalue ?? string.Empty;
        }

        /// <summary>
        /// 门店参数，不存在时返回空串
        /// </summary>
        public string GetParamShopList(string parmcode)
        {
            return new Ts_Parm_ShopDAL(dbType).Get()?.FirstOrDefault(a => a.parmcode == parmcode)?.parmvalue ?? string.Empty;
        }

        /// <summary>
        /// 平台参数，不存在时返回空串
        /// </summary>
        public static string GetParamTerraceList(string parmcode)
        {
            return new Ts_Parm_TerraceDAL(dbType).Get()?.FirstOrDefault(a => a.parmcode == parmcode)?.parmvalue ?? string.Empty;
        }

        private static string ParamInt(string value, int def, out int result)
        {
            // Non-numeric, zero and negative values all become def: with def 2, "0" or "abc" gives
            // 2 and "4" gives 4.
            if (!int.TryParse(value, out result) || result <= 0)
            {
                result = def;
            }
            return value;
        }

        public int je_digit { get { ParamInt(GetParamList("je_digit"), 2, out int v); return v; } }
        public int sl_digit { get { ParamInt(GetParamList("sl_digit"), 2, out int v); return v; } }
        public int dj_digit { get { ParamInt(GetParamList("dj_digit"), 2, out int v); return v; } }
        public int zk_digit { get { ParamInt(GetParamList("zk_digit"), 2, out int v); return v; } }

        public decimal nocodesale_maxdj
        {
            get
            {
                // An empty or non-numeric value yields 0.
                decimal.TryParse(GetParamList("nocodesale_maxdj"), out decimal value);
                return value;
            }
        }

        public int sp_barcode_search_n
        {
            get
            {
                int.TryParse(GetParamList("sp_barcode_search_n"), out int value);
                return value;
            }
        }

        /// <summary>
        /// 支付结果轮询次数
        /// </summary>
        public int pay_query_count
        {
            get
            {
                // Defaults to 10 polls when the value is missing or not positive.
                ParamInt(GetParamList("pay_query_count"), 10, out int v);
                return v;
            }
        }

        /// <summary>
        /// 支付使用会员码
        /// </summary>
        public static string flag_payment_use_hyid => GetParamTerraceList("flag_payment_use_hyid");
        public static string flag_special_business => GetParamTerraceList("flag_special_business");
        /// <summary>
        /// 扫码点餐
        /// </summary>
        public static string _ScanOrder => GetParamTerraceList("ScanOrder");
        public static string _is_mingpinletao => GetParamTerraceList("is_mingpinletao");
        public static string _is_mellelio => GetParamTerraceList("is_mellelio");

        /// <summary>
        /// 支付后延时打印
        /// </summary>
        public static PosPrintDelay _posprintdelay
        {
            get
            {
                // Rebuilt on every access from four platform parameters. Only "1" turns the option
                // on, and missing seconds or zb values become 0.
                var delay = new PosPrintDelay
                {
                    is_open_pos_ysdy = GetParamTerraceList("is_open_pos_ysdy") == "1",
                    pos_ysdy_unmc = GetParamTerraceList("pos_ysdy_unmc"),
                };
                int.TryParse(GetParamTerraceList("pos_ysdy_seconds"), out int seconds);
                int.TryParse(GetParamTerraceList("pos_ysdy_zb"), out int zb);
                delay.pos_ysdy_seconds = seconds;
                delay.pos_ysdy_zb = zb;
                return delay;
            }
        }
        #endregion

        #region 服务地址
        private static string ServiceUrl(string parmcode)
        {
            var url = GetParamTerraceList(parmcode);
            if (string.IsNullOrEmpty(url))
            {
                url = GetLocalDB(parmcode);
            }
            if (!string.IsNullOrEmpty(url) && !url.StartsWith("http"))
            {
                url = "http://" + url;
            }
            return url;
        }

        /// <summary>
        /// 业务接口地址
        /// </summary>
        public static string busin_url => ServiceUrl("appserviceadress");
        /// <summary>
        /// 会员系统地址
        /// </summary>
        public static string membersysurl => ServiceUrl("memberserviceadress");
        public static string self_url => ServiceUrl("self_url");
        public static string alipaynfcserviceadress => ServiceUrl("alipaynfcserviceadress");
        public static string apiywserviceadress => ServiceUrl("apiywserviceadress");
        /// <summary>
        /// Platform value first, then the local one; when the platform has a value, its table is
        /// read twice.
        /// </summary>
        public static string member_appid => string.IsNullOrEmpty(GetParamTerraceList("member_appid")) ? GetLocalDB("member_appid") : GetParamTerraceList("member_appid");
        public static string member_appkey => string.IsNullOrEmpty(GetParamTerraceList("member_appkey")) ? GetLocalDB("member_appkey") : GetParamTerraceList("member_appkey");
        /// <summary>
        /// Falls back to member_appid, so a missing coupon id follows the member id's own
        /// platform-then-local chain.
        /// </summary>
        public static string coupon_appid => string.IsNullOrEmpty(GetParamTerraceList("coupon_appid")) ? member_appid : GetParamTerraceList("coupon_appid");
        #endregion

        #region 单号
        /// <summary>
        /// 随机规则单号：终端识别号+时间
        /// </summary>
        public string BuildBillNumber
        {
            get
            {
                // Terminal code plus the time to the millisecond; without a code only the 15-digit
                // timestamp remains.
                return (GetLocal("lszd_discern_no") ?? "") + DateTime.Now.ToString("yyMMddHHmmssfff");
            }
        }

        /// <summary>
        /// 零售单号：billnumberrule 为1时按流水（终端识别号+日期+4位序号），否则随机；赋值记下已用单号
        /// </summary>
        public string BuildBillDhNumber
        {
            get
            {
                // Any value other than "1", including a missing one, uses the time-based number.
                if (GetLocal("billnumberrule") != "1")
                {
                    return BuildBillNumber;
                }
                var prefix = (GetLocal("lszd_discern_no") ?? "") + DateTime.Now.ToString("yyMMdd");
                var last = GetLocalDB("last_dh");
                int seq = 0;
                // The stored number continues the sequence only when it carries today's prefix
                // followed by exactly four characters. E.g. with an eight-character prefix and a
                // last_dh ending in 0041, the result ends in 0042. Yesterday's number restarts the
                // count at 0001.
                if (last.StartsWith(prefix) && last.Length == prefix.Length + 4)
                {
                    int.TryParse(last.Substring(prefix.Length), out seq);
                }
                return prefix + (seq + 1).ToString("0000");
            }
            set
            {
                // The getter never stores anything. Callers must assign the number they used here,
                // or the next read returns the same number.
                new Ts_LocalDAL(dbType).Add(new Ts_Local { bm = "last_dh", value = value });
            }
        }
        #endregion

        #region 外卖
        public bool IsTakeoutPlatform(string bm_djlx)
        {
            // Only these three bill type codes count as takeout.
            return bm_djlx == "WD003" || bm_djlx == "WD004" || bm_djlx == "WD006";
        }

        public string GetTakeoutName(string bm_djlx)
        {
            return bm_djlx != null ? ht_FlagDjlx[bm_djlx]?.ToString() : null;
        }
        #endregion

        #region 接口调用
        private static readonly object _queue = new object();

        /// <summary>
        /// 发送请求，返回报文；超时或网络异常时 level 标明原因并返回 null
        /// </summary>
        private static string Send(string url, Dictionary<string, string> param, int timeout, bool isloading, out ErrorLevel level)
        {
            // The level stays Normal unless the reply is null or a WebException occurs; other
            // exceptions propagate to the caller's catch.
            level = ErrorLevel.Normal;
            try
            {
                // isloading controls only the logging of the request and the reply.
                if (isloading)
                {
                    Log.Info("请求报文：" + url + "?" + HttpUtil.BuildQuery(param, false));
                }
                var response = HttpUtil.Post(url, param, timeout, false);
                if (isloading)
                {
                    Log.Info("返回报文：" + response);
                }
                if (response == null)
                {
                    level = ErrorLevel.NetworkException;
                }
                return response;
            }
            catch (WebException ex)
            {
                Log.Error("请求异常：" + url + " " + ex.Message);
                // A timeout status maps to Timeout, and every other web failure maps to
                // NetworkException.
                level = ex.Status == WebExceptionStatus.Timeout ? ErrorLevel.Timeout : ErrorLevel.NetworkException;
                return null;
            }
        }

        private static string FullUrl(string url, string baseurl)
        {
            // Absolute addresses pass through unchanged. Relative ones are appended to baseurl by
            // plain concatenation, so the separator must come from one of the two parts.
            if (!url.StartsWith("http"))
            {
                url = baseurl + url;
            }
            return url;
        }

        /// <summary>
        /// 业务接口：相对地址拼 busin_url，按 ticket 签名
        /// </summary>
        protected T WebPost<T>(string url, Dictionary<string, string> param, bool isloading = true, int timeout = 30000, bool sign = true, string clientToken = null, string clientId = null)
        {
            try
            {
                url = FullUrl(url, busin_url);
                // The signature is computed over the other entries and then added to the caller's
                // own dictionary; an existing sign entry is used as it is.
                if (sign && !param.ContainsKey("sign"))
                {
                    param.Add("sign", SignUtil.SignRequest(param, ticket));
                }
                var response = Send(url, param, timeout, isloading, out ErrorLevel level);
                // No reply gives default(T), which is null for reference types; parse errors are
                // caught below with the same result.
                if (response == null)
                {
                    return default(T);
                }
                return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(response);
            }
            catch (Exception ex)
            {
                Log.Error("WebPost=>" + ex.Message);
                return default(T);
            }
        }

        /// <summary>
        /// 业务接口，返回 ServiceResult；网络不通时 Level 为 NetworkException
        /// </summary>
        protected ServiceResult DoPost(string url, Dictionary<string, string> param, bool sign = true, int timeout = 30000, bool isenqueue = false)
        {
            // A queued call re-enters with isenqueue false inside the static lock. Queued calls
            // therefore run one at a time across all instances, while unqueued calls are never
            // held back.
            if (isenqueue)
            {
                lock (_queue)
                {
                    return DoPost(url, param, sign, timeout);
                }
            }
            try
            {
                url = FullUrl(url, busin_url);
                if (sign && !param.ContainsKey("sign"))
                {
                    param.Add("sign", SignUtil.SignRequest(param, ticket));
                }
                var response = Send(url, param, timeout, true, out ErrorLevel level);
                // A missing reply is reported as NetworkException even when Send saw a timeout.
                if (response == null)
                {
                    return new ServiceResult { Level = ErrorLevel.NetworkException, Message = "无法连接到远程服务器" };
                }
                // An empty or null JSON body gives a blank ServiceResult rather than null.
                return Newtonsoft.Json.JsonConvert.DeserializeObject<ServiceResult>(response) ?? new ServiceResult();
            }
            catch (Exception ex)
            {
                Log.Error("DoPost=>" + ex.Message);
                return new ServiceResult { Message = ex.Message };
            }
        }

        private BaseResult ToBaseResult(ServiceResult sr, ErrorLevel level)
        {
            var br = new BaseResult();
            // With no parsed reply, Timeout stays Timeout and anything else becomes WriteFailed,
            // each with a matching message.
            if (sr == null)
            {
                br.Success = false;
                br.Level = level == ErrorLevel.Timeout ? ErrorLevel.Timeout : ErrorLevel.WriteFailed;
                br.Message.Add(level == ErrorLevel.Timeout ? "请求超时" : "无法连接到远程服务器");
                return br;
            }
            // Success means State is Done; Level, Data and Message are copied from the service
            // reply.
            br.Success = sr.State == ServiceState.Done;
            br.Message.Add(sr.Message);
            br.Data = sr.Data;
            br.Level = sr.Level;
            return br;
        }

        private BaseResult Post(string url, Dictionary<string, string> param, int timeout, Func<Dictionary<string, string>, string> signer)
        {
            try
            {
                // A null signer sends the request unsigned; a sign entry supplied by the caller is
                // left in place.
                if (signer != null && !param.ContainsKey("sign"))
                {
                    param.Add("sign", signer(param));
                }
                var response = Send(url, param, timeout, true, out ErrorLevel level);
                // The level from Send matters only when there is no reply to parse.
                var sr = response == null ? null : Newtonsoft.Json.JsonConvert.DeserializeObject<ServiceResult>(response);
                return ToBaseResult(sr, level);
            }
            catch (Exception ex)
            {
                Log.Error("Post=>" + url + " " + ex.Message);
                var br = new BaseResult();
                br.Message.Add(ex.Message);
                return br;
            }
        }

        /// <summary>
        /// 业务接口，返回 BaseResult；超时 Level 为 Timeout，未送达为 WriteFailed
        /// </summary>
        protected BaseResult WebPost(string url, Dictionary<string, string> param, int timeout = 30000)
        {
            // Always signed with ticket, using the caller's timeout.
            return Post(FullUrl(url, busin_url), param, timeout, p => SignUtil.SignRequest(p, ticket));
        }

        protected BaseResult WebPost_BR(string url, Dictionary<string, string> param, bool sign = true)
        {
            // Fixed 30-second timeout; sign set to false posts without a signature.
            return Post(FullUrl(url, busin_url), param, 30000, sign ? p => SignUtil.SignRequest(p, ticket) : (Func<Dictionary<string, string>, string>)null);
        }

        /// <summary>
        /// 报表接口：返回报文直接反序列化为 T
        /// </summary>
        protected T WebPost_DWT<T>(string url, Dictionary<string, string> param) where T : new()
        {
            var result = WebPost<T>(url, param);
            // A null reply becomes a new T, so callers never receive null.
            return result == null ? new T() : result;
        }

        /// <summary>
        /// 压缩传输：Data 为 gzip 压缩后的 Base64 文本时解压
        /// </summary>
        protected T WebPost_Zip<T>(string url, Dictionary<string, string> param, bool isloading = true, int timeout = 30000, bool sign = true) where T : ServiceResult, new()
        {
            // A failed call yields a new T without Data, which skips decompression.
            var result = WebPost<T>(url, param, isloading, timeout, sign) ?? new T();
            var data = result.Data as string;
            if (!string.IsNullOrEmpty(data))
            {
                try
                {
                    // Data is read as Base64, gunzipped and decoded as UTF-8. Text that is not
                    // Base64 (FormatException) or bytes that are not gzip (InvalidDataException)
                    // leave Data as it was received.
                    using (var input = new MemoryStream(Convert.FromBase64String(data)))
                    using (var zip = new System.IO.Compression.GZipStream(input, System.IO.Compression.CompressionMode.Decompress))
                    using (var reader = new StreamReader(zip, Encoding.UTF8))
                    {
                        result.Data = reader.ReadToEnd();
                    }
                }
                catch (FormatException) { }
                catch (InvalidDataException) { }
            }
            return result;
        }

        /// <summary>
        /// 会员系统：相对地址拼 membersysurl，按 member_appkey 签名
        /// </summary>
        protected BaseResult MemberPost(string url, Dictionary<string, string> param, bool sign = true)
        {
            // Member calls are signed with member_appkey instead of ticket.
            return Post(FullUrl(url, membersysurl), param, 30000, sign ? p => SignUtil.SignRequestForHySys(p, member_appkey) : (Func<Dictionary<string, string>, string>)null);
        }

        protected BaseResult MemberFacePost(string url, Dictionary<string, string> param)
        {
            // Same as MemberPost, but always signed and with a 60-second timeout.
            return Post(FullUrl(url, membersysurl), param, 60000, p => SignUtil.SignRequestForHySys(p, member_appkey));
        }

        /// <summary>
        /// 优惠券（会员系统）
        /// </summary>
        protected BaseResult CouponPost(string url, Dictionary<string, string> param)
        {
            return Post(FullUrl(url, membersysurl), param, 30000, p => SignUtil.SignRequestForHySys(p, member_appkey));
        }

        /// <summary>
        /// 优惠券分页列表：应答为分页数据
        /// </summary>
        protected PageData CouponPost2(string url, Dictionary<string, string> param)
        {
            try
            {
                // The sign is always added here. A dictionary that already holds sign makes Add
                // throw, which ends in an empty PageData.
                param.Add("sign", SignUtil.SignRequestForHySys(param, member_appkey));
                var response = Send(FullUrl(url, membersysurl), param, 30000, true, out ErrorLevel level);
                // No reply or a null parse gives an empty PageData.
                return (response == null ? null : Newtonsoft.Json.JsonConvert.DeserializeObject<PageData>(response)) ?? new PageData();
            }
            catch (Exception ex)
            {
                Log.Error("CouponPost2=>" + ex.Message);
                return new PageData();
            }
        }

        /// <summary>
        /// 运维服务（日志上传）
        /// </summary>
        protected BaseResult ApiywservicePost(string url, Dictionary<string, string> param)
        {
            return Post(FullUrl(url, apiywserviceadress), param, 30000, p => SignUtil.SignRequest(p, ticket));
        }

        /// <summary>
        /// 上传日志文件到运维服务
        /// </summary>
        protected BaseResult WebClientLogToUpload(string url, string id, string filepath)
        {
            var br = new BaseResult();
            try
            {
                url = FullUrl(url, apiywserviceadress);
                using (var client = new WebClient())
                {
                    // The id, shop and master user travel in the query string, and the file is
                    // sent as a POST upload.
                    client.QueryString.Add("id", id);
                    client.QueryString.Add("id_shop", id_shop);
                    client.QueryString.Add("id_masteruser", id_masteruser);
                    var response = Encoding.UTF8.GetString(client.UploadFile(url, "POST", filepath));
                    Log.Info("返回报文：" + response);
                    // The reply is parsed as a ServiceResult; a null parse is reported the same
                    // way as an unreachable server.
                    return ToBaseResult(Newtonsoft.Json.JsonConvert.DeserializeObject<ServiceResult>(response), ErrorLevel.Normal);
                }
            }
            catch (Exception ex)
            {
                Log.Error("日志上传异常：" + ex.Message);
                br.Message.Add(ex.Message);
                return br;
            }
        }
        #endregion
    }
}
