/*
 * Holds process-wide static state for the EDI business classes, and every subclass and instance
 * shares it: the two DAL objects, the MQ data-service client with its BinaryData header, and
 * several cached settings. Most properties read a setting on each access, first from the platform
 * parameters (GetParmTerrace) and then from the local settings (GetLocal). A few keep the first
 * non-empty value in a static field. SetParams must run before _MQDataService is used, because it
 * fills _BinaryData from those settings and builds the client on the exchange URL. DoWebPost wraps
 * WebPost, which can sign the parameters with the local ticket, then posts, logs and parses the
 * JSON reply into a ServiceResult.
 */
using JalriMex.EDI.DAL;
using JalriMex.EDI.Model;
using JalriMex.EDI.Utility;
using System;
using System.Collections.Generic;
using System.IO;

namespace JalriMex.EDI.BLL
{
    public abstract class BaseBLL : BaseUtil
    {
        /// <summary>
        /// Stays null until SetParams gets an exchange URL; being static, one client is shared by
        /// every subclass.
        /// </summary>
        protected static MQDataService.MQDataService _MQDataService;
        /// <summary>
        /// One header object for the whole process; each SetParams call overwrites its fields in
        /// place.
        /// </summary>
        protected static MQDataService.BinaryData _BinaryData = new MQDataService.BinaryData();
        protected static string _dir = AppDomain.CurrentDomain.BaseDirectory;
        protected static MainDbDAL DAL2 = new MainDbDAL();
        protected static BillDbDAL DAL1 = new BillDbDAL();

        /// <summary>
        /// Cache for mc_shop; once filled it is never reloaded, even if id_shop changes later.
        /// </summary>
        private static string _mc_shop;
        /// <summary>
        /// The edi_url getter overwrites this on every read, so it only holds the most recently
        /// computed URL.
        /// </summary>
        protected static string _edi_url;
        private static string _member_url;
        private static string _appid;
        private static string _appkey;

        /// <summary>
        /// Time of this instance's previous WebPost call, starting at construction; it decides
        /// whether a registerdevice call is logged. It is per instance, unlike the static fields.
        /// </summary>
        private DateTime dt1 = DateTime.Now;

        /// <summary>
        /// Returns false and leaves _MQDataService as it was when no exchange URL is configured;
        /// otherwise it fills the shared header and creates a new service client.
        /// </summary>
        protected bool SetParams()
        {
            if (string.IsNullOrEmpty(edi_url))
            {
                Log.Error("     未找到数据交换地址");
                return false;
            }

            // DataBase and ValidCode come from local settings, and Branch, BranchID and AllowKey
            // all carry the shop id.
            _BinaryData.DataBase = id_cyuser;
            _BinaryData.Branch = id_shop;
            _BinaryData.BranchID = _BinaryData.Branch;
            _BinaryData.AllowKey = _BinaryData.Branch;
            _BinaryData.ValidCode = id_lszd;
            _BinaryData.MAC = macaddress;
            // Falls back to SystemUtil.GetMAC when the local "mac" setting is empty.
            if (string.IsNullOrEmpty(_BinaryData.MAC))
            {
                _BinaryData.MAC = mac;
            }
            _BinaryData.Extension = "zip";
            _BinaryData.ClientName = System.Environment.MachineName;
            _BinaryData.From = "(" + _BinaryData.ClientName + ")";
            _BinaryData.Version = "V4.10";
            _BinaryData.DataProcess = "sqlite";
            // edi_url is read again here, and each read queries the settings, so the check above
            // and this value come from two separate lookups.
            var url = edi_url + "/MQDataService.asmx";
            _MQDataService = new MQDataService.MQDataService(url);
            // Mode and Length are not set in this method, so the log shows whatever _BinaryData
            // already holds for them.
            Log.Info(string.Format("     {0}?DataBase={1}&Branch={2}&BranchID={3}&AllowKey={4}&ValidCode={5}&MAC={6}&Extension={7}&ClientName={8}&From={9}&Version={10}&DataProcess={11}&Mode={12}&Length={13}",
                url, _BinaryData.DataBase, _BinaryData.Branch, _BinaryData.BranchID, _BinaryData.AllowKey, _BinaryData.ValidCode,
                _BinaryData.MAC, _BinaryData.Extension, _BinaryData.ClientName, _BinaryData.From, _BinaryData.Version,
                _BinaryData.DataProcess, _BinaryData.Mode, _BinaryData.Length));
            return true;
        }

        /// <summary>
        /// Each read ensures Data\Temp exists under the base folder and returns its full path;
        /// Directory.CreateDirectory does nothing when the folder already exists.
        /// </summary>
        protected string data_temp
        {
            get
            {
                var path = Path.GetFullPath(Path.Combine(_dir, "Data\\Temp"));
                if (!File.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        /// <summary>
        /// Static so that static members such as poslitedb_temp can use it; each read creates
        /// Data\Temp\request if it is missing.
        /// </summary>
        protected static string data_temp_request
        {
            get
            {
                var path = Path.GetFullPath(Path.Combine(_dir, "Data\\Temp\\request"));
                if (!File.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        protected string data_temp_receive
        {
            get
            {
                var path = Path.GetFullPath(Path.Combine(_dir, "Data\\Temp\\receive"));
                if (!File.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                return path;
            }
        }

        protected string poslitedb
        {
            get { return Path.GetFullPath(Path.Combine(_dir, "Data\\poslite.db")); }
        }

        /// <summary>
        /// Reading this creates the request folder as a side effect, through data_temp_request.
        /// </summary>
        protected static string poslitedb_temp
        {
            get { return Path.GetFullPath(Path.Combine(data_temp_request, "poslite.db")); }
        }

        /// <summary>
        /// Local settings are read through DAL2 on every access; none of these simple getters
        /// cache.
        /// </summary>
        protected string id_masteruser
        {
            get { return DAL2.GetLocal("id_masteruser"); }
        }

        protected string username
        {
            get { return DAL2.GetLocal("username"); }
        }

        protected string id_shop
        {
            get { return DAL2.GetLocal("id_shop"); }
        }

        /// <summary>
        /// Looked up once from id_shop and then kept for the life of the process. A null lookup is
        /// retried on the next read, while an empty string is kept.
        /// </summary>
        protected string mc_shop
        {
            get
            {
                if (_mc_shop == null)
                {
                    _mc_shop = DAL2.GetMcShop(id_shop);
                }
                return _mc_shop;
            }
        }

        protected string id_cyuser
        {
            get { return DAL2.GetLocal("id_cyuser"); }
        }

        protected string ticket
        {
            get { return DAL2.GetLocal("ticket"); }
        }

        protected string edi_url
        {
            get
            {
                _edi_url = DAL2.GetParmTerrace("ediserviceadress");
                if (string.IsNullOrEmpty(_edi_url))
                {
                    _edi_url = DAL2.GetLocal("posediadress");
                }
                if (!string.IsNullOrEmpty(_edi_url) && !_edi_url.Contains("http"))
                {
                    _edi_url = "http://" + _edi_url;
                }
                return _edi_url;
            }
            set
            {
                _edi_url = value;
            }
        }

        protected string busin_url
        {
            get
            {
                var url = DAL2.GetParmTerrace("appserviceadress");
                if (string.IsNullOrEmpty(url))
                {
                    url = DAL2.GetLocal("appserviceadress");
                }
                if (!string.IsNullOrEmpty(url) && !url.Contains("http"))
                {
                    url = "http://" + url;
                }
                return url;
            }
        }

        protected string id_lszd
        {
            get { return DAL2.GetLocal("id_lszd"); }
        }

        /// <summary>
        /// Reads the same id_masteruser key, so it always equals id_masteruser.
        /// </summary>
        protected string id_user
        {
            get { return DAL2.GetLocal("id_masteruser"); }
        }

        protected string macaddress
        {
            get { return DAL2.GetLocal("mac"); }
        }

        /// <summary>
        /// Cached in a static field once non-empty; an empty result is looked up again on the next
        /// read, platform parameter first and then local.
        /// </summary>
        protected string member_url
        {
            get
            {
                if (string.IsNullOrEmpty(_member_url))
                {
                    _member_url = DAL2.GetParmTerrace("memberserviceadress");
                }
                if (string.IsNullOrEmpty(_member_url))
                {
                    _member_url = DAL2.GetLocal("memberserviceadress");
                }
                return _member_url;
            }
        }

        /// <summary>
        /// Same caching and lookup order as member_url.
        /// </summary>
        protected string appid
        {
            get
            {
                if (string.IsNullOrEmpty(_appid))
                {
                    _appid = DAL2.GetParmTerrace("member_appid");
                }
                if (string.IsNullOrEmpty(_appid))
                {
                    _appid = DAL2.GetLocal("member_appid");
                }
                return _appid;
            }
        }

        /// <summary>
        /// Same caching and lookup order as member_url.
        /// </summary>
        protected string appkey
        {
            get
            {
                if (string.IsNullOrEmpty(_appkey))
                {
                    _appkey = DAL2.GetParmTerrace("member_appkey");
                }
                if (string.IsNullOrEmpty(_appkey))
                {
                    _appkey = DAL2.GetLocal("member_appkey");
                }
                return _appkey;
            }
        }

        private static string _uploadpostype { get; set; }

        /// <summary>
        /// Cached after the first read and set to "interface" when the platform parameter is empty.
        /// Any assignment clears the cache, whatever value is given, so the next read reloads it.
        /// </summary>
        public string uploadpostype
        {
            get
            {
                if (string.IsNullOrEmpty(_uploadpostype))
                {
                    _uploadpostype = DAL2.GetParmTerrace("uploadpostype");
                    if (string.IsNullOrEmpty(_uploadpostype))
                    {
                        _uploadpostype = "interface";
                    }
                }
                return _uploadpostype;
            }
            set
            {
                _uploadpostype = null;
            }
        }

        private static string _flag_special_business { get; set; }

        /// <summary>
        /// Static and read through GetParm rather than GetParmTerrace. It defaults to "0", and any
        /// assignment clears the cache, as with uploadpostype.
        /// </summary>
        public static string flag_special_business
        {
            get
            {
                if (string.IsNullOrEmpty(_flag_special_business))
                {
                    _flag_special_business = DAL2.GetParm("flag_special_business");
                    if (string.IsNullOrEmpty(_flag_special_business))
                    {
                        _flag_special_business = "0";
                    }
                }
                return _flag_special_business;
            }
            set
            {
                _flag_special_business = null;
            }
        }

        private static string _down_uploadpostype { get; set; }

        /// <summary>
        /// Unlike the two above, the setter stores the given value; an empty value is reloaded from
        /// the platform parameter on the next read.
        /// </summary>
        public string down_uploadpostype
        {
            get
            {
                if (string.IsNullOrEmpty(_down_uploadpostype))
                {
                    _down_uploadpostype = DAL2.GetParmTerrace("down_uploadpostype");
                }
                return _down_uploadpostype;
            }
            set
            {
                _down_uploadpostype = value;
            }
        }

        private static string _pos_auto_data_time { get; set; }

        /// <summary>
        /// Only a non-empty value is cached, so a missing parameter is queried on every read.
        /// </summary>
        public string pos_auto_data_time
        {
            get
            {
                if (string.IsNullOrEmpty(_pos_auto_data_time))
                {
                    _pos_auto_data_time = DAL2.GetParmTerrace("pos_auto_data_time");
                }
                return _pos_auto_data_time;
            }
        }

        protected string mac
        {
            get { return SystemUtil.GetMAC(); }
        }

        /// <summary>
        /// A missing, non-numeric, zero or negative mqttedichangetime gives 60: "abc" parses to 0
        /// and becomes 60, "-5" becomes 60, and "30" stays 30.
        /// </summary>
        protected int _mqttedichangetime
        {
            get
            {
                int time;
                int.TryParse(DAL2.GetParmTerrace("mqttedichangetime"), out time);
                if (time <= 0)
                {
                    time = 60;
                }
                return time;
            }
        }

        protected string _mqttsendmailaddr
        {
            get { return DAL2.GetParmTerrace("mqttsendmailaddr"); }
        }

        /// <summary>
        /// Posts with 60000 as the time-out value. Success is true only when State is Done; the
        /// service message is appended to Message and Data is passed through. When WebPost yields
        /// null (no response, parse error or any exception), an empty ServiceResult is used, so
        /// Success then depends on ServiceState's default value.
        /// </summary>
        protected BaseResult DoWebPost(string url, Dictionary<string, string> parameters, bool sign, bool urlencode = false)
        {
            var result = new BaseResult();
            var serviceResult = WebPost<ServiceResult>(url, parameters, sign, 60000, urlencode) ?? new ServiceResult();
            result.Success = serviceResult.State == ServiceState.Done;
            result.Message.Add(serviceResult.Message);
            result.Data = serviceResult.Data;
            return result;
        }

        /// <summary>
        /// Any exception, JSON parse failures included, is swallowed and returns default(T), which
        /// is null for a class.
        /// </summary>
        private T WebPost<T>(string url, Dictionary<string, string> parameters, bool sign, int outtime, bool urlencode)
        {
            try
            {
                if (!url.StartsWith("http"))
                {
                    url = "http://" + url;
                }

                // A registerdevice call within 3 seconds of this instance's previous call is not
                // logged. dt1 is reset on every call, so calls kept under 3 seconds apart all stay
                // unlogged.
                var writeLog = true;
                var now = DateTime.Now;
                var span = new TimeSpan(now.Ticks - dt1.Ticks);
                if (url.Contains("registerdevice") && span.TotalSeconds <= 3)
                {
                    writeLog = false;
                }
                dt1 = DateTime.Now;

                // This request text exists only for the log. It is built before the sign is added,
                // so it never shows sign, and lower-casing affects only the logged URL.
                var request = url.ToLower() + "?" + HttpUtil.BuildQuery(parameters, false);
                // The sign goes into the caller's own dictionary. The ContainsKey check stops a
                // reused dictionary from being signed twice, which Dictionary.Add would reject
                // with an exception.
                if (sign && !parameters.ContainsKey("sign"))
                {
                    var signValue = SignUtil.SignRequest(parameters, ticket);
                    parameters.Add("sign", signValue);
                }

                if (writeLog)
                {
                    if (url.Contains("registerdevice"))
                    {
                        Log2.Info("请求报文：" + request);
                    }
                    else
                    {
                        Log.Info("请求报文：" + request);
                    }
                }

                var response = HttpUtil.Post(url, parameters, outtime, urlencode);
                var responseLog = string.Format("{0}", response);
                if (writeLog)
                {
                    if (url.Contains("registerdevice"))
                    {
                        // registerdevice replies are logged only as their MD5 hash.
                        responseLog = EncryptUtil.MD5Encrypt(responseLog);
                        Log2.Info("返回报文：" + responseLog);
                    }
                    else
                    {
                        Log.Info("返回报文：" + responseLog);
                    }
                }

                // A null response skips parsing; the Format call above turns it into an empty
                // string for the log.
                if (response == null)
                {
                    return default(T);
                }

                return JsonConvert.DeserializeObject<T>(response);
            }
            catch (Exception)
            {
                return default(T);
            }
        }
    }
}
