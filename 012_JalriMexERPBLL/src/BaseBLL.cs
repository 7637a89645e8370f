/*
 * Base class for the business-logic classes. It holds the session identity in static fields, reads
 * precision settings from a parameter table, resolves local database and temp-folder paths, and
 * posts to a remote business service. The DoPost, DoPost2, DoPostImport and DoPostForWsc helpers
 * all go through WebPost, which resolves relative URLs against Busin_url, optionally signs the
 * request with Ticket, posts it and deserializes the JSON reply. DoPostForWsc also sends an
 * encrypted client token built from the session and from shop and user rows read through DAL.
 * SetParams must succeed before _MQDataService is used, because SetParams is what creates that
 * client.
 */
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using System;
using System.Collections.Generic;
using JalriMex.ERP.IDAL;
using System.Collections;
using JalriMex.ERP.IBLL;

namespace JalriMex.ERP.BLL
{   
    public class BaseBLL : BaseUtil, IBaseBLL
    {
        /// <summary>
        /// These statics back the instance properties below, so one identity, ticket and address
        /// set is shared by every BaseBLL subclass instance. Setting Id_user on one object changes
        /// it for all of them.
        /// </summary>
        public static String _id_masteruser;
        public static String _id_user;
        public static String _id_shop;
        public static String _ticket;
        public static String _busin_url;
        public static String _SSOURL;
        public IBaseDAL DAL { get; set; }
        public IMiddleDbDAL MiddleDbDAL { get; set; }
        public String Id_masteruser
        {
            get { return _id_masteruser; }
            set { _id_masteruser = value; }
        }

        public String Id_user
        {
            get { return _id_user; }
            set { _id_user = value; }
        }
        public String Id_shop
        {
            get { return _id_shop; }
            set { _id_shop = value; }
        }
        public String Ticket
        {
            get { return _ticket; }
            set { _ticket = value; }
        }
        public String Busin_url
        {
            get { return _busin_url; }
            set { _busin_url = value; }
        }
     
        /// <summary>
        /// Read-only. On first read the value comes from the Remember section's SSoUrl key in
        /// BaseUtil.ini, or from a built-in default when that key is empty. It is then cached in
        /// the static field for later reads.
        /// </summary>
        public String SSOURL
        {
            get 
            { 
                if(_SSOURL==null)
                {
                    _SSOURL = BaseUtil.ini.GetValue("Remember", "SSoUrl");
                    if (String.IsNullOrEmpty(_SSOURL))
                    {
                        _SSOURL = "http://app.example";
                    }
                }
                
                return _SSOURL; }
        }

        /// <summary>
        /// The parameter table is queried on every read. A missing row, non-numeric text, zero or a
        /// negative value each give 2: "4" gives 4, while "0" or "abc" give 2. Sl_digit, Dj_digit
        /// and Zk_digit apply the same rule to their own parameter codes.
        /// </summary>
        public Int32 Je_digit
        {
            get
            {
                Int32 je_digit = 0;
                Int32.TryParse(GetParmValue("je_digit"), out je_digit);
                if (je_digit <= 0)
                {
                    je_digit = 2;
                }
                return je_digit;
            }
        }
       
        public Int32 Sl_digit
        {
            get
            {
                Int32 sl_digit = 0;
                Int32.TryParse(GetParmValue("sl_digit"), out sl_digit);
                if (sl_digit <= 0)
                {
                    sl_digit = 2;
                }
                return sl_digit;
            }
        }

        public Int32 Dj_digit
        {
            get
            {
                Int32 dj_digit = 0;
                Int32.TryParse(GetParmValue("dj_digit"), out dj_digit);
                if (dj_digit <= 0)
                {
                    dj_digit = 2;
                }
                return dj_digit;
            }
        }

        public Int32 Zk_digit
        {
            get
            {
                Int32 zk_digit = 0;
                Int32.TryParse(GetParmValue("zk_digit"), out zk_digit);
                if (zk_digit <= 0)
                {
                    zk_digit = 2;
                }
                return zk_digit;
            }
        }
        
        /// <summary>
        /// Returns parmvalue of the Ts_Parm row matching parmcode, or null when no row is found.
        /// </summary>
        public String GetParmValue(String parmcode)
        {
            Ts_Parm _parm = DAL.GetItem<Ts_Parm>(new { parmcode });
            return _parm?.parmvalue;
        }

        /// <summary>
        /// Fills the static _BinaryData header and creates _MQDataService from Global.LoginInfo.
        /// Returns false and changes nothing when the login has no data-exchange address.
        /// </summary>
        protected bool SetParams()
        {
            if (string.IsNullOrEmpty(Global.LoginInfo.data_url))
            {
                Log.Error($"     未找到数据交换地址");
                return false;
            }
            _BinaryData.DataBase = Global.LoginInfo.id_cyuser;//帐套ID
            _BinaryData.Branch = Global.LoginInfo.id_shop;  //门店ID
            _BinaryData.BranchID = _BinaryData.Branch;//门店ID
            _BinaryData.AllowKey = _BinaryData.Branch;
            _BinaryData.ValidCode = Global.LoginInfo.id_lszd;  //流水账单
            _BinaryData.MAC = "00" + SystemUtil.GetMacLocal().Remove(0, 2);  //MAC地址
            if (string.IsNullOrEmpty(_BinaryData.MAC))
            {
                _BinaryData.MAC = "00" + SystemUtil.GetMacLocal().Remove(0, 2);
            }
            _BinaryData.Extension = "zip";//zip rar
            _BinaryData.ClientName = Environment.MachineName;
            _BinaryData.From = "(" + _BinaryData.ClientName + ")";
            _BinaryData.Version = "V4.10";
            _BinaryData.DataProcess = "sqlite";
            //初始化地址
            string url = Global.LoginInfo.data_url + "/MQDataService.asmx";
            // The client object is static, so each successful SetParams call replaces it for every
            // subclass.
            _MQDataService = new MQDataService.MQDataService(url);
            Log.Info($"初始化地址:{url}");
            Log.Debug($"     {url}?DataBase={_BinaryData.DataBase}&Branch={_BinaryData.Branch}&BranchID={_BinaryData.BranchID}&AllowKey={_BinaryData.AllowKey}&ValidCode={_BinaryData.ValidCode}&MAC={_BinaryData.MAC}&Extension={_BinaryData.Extension}&ClientName={_BinaryData.ClientName}&From={_BinaryData.From}&Version={_BinaryData.Version}&DataProcess={_BinaryData.DataProcess}&Mode={_BinaryData.Mode}&Length={_BinaryData.Length}");
            return true;
        }

        /// <summary>
        /// _MQDataService stays null until SetParams succeeds; both fields are shared by all
        /// subclasses.
        /// </summary>
        protected static MQDataService.MQDataService _MQDataService;
        protected static MQDataService.BinaryData _BinaryData = new MQDataService.BinaryData();
        protected static string _BaseDirectory = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// Absolute path of Data\dbMiddle.db under the application base directory. poslitedb_temp
        /// names a file of the same name in the request temp folder.
        /// </summary>
        protected string poslitedb
        {
            get
            {
                return System.IO.Path.GetFullPath(System.IO.Path.Combine(_BaseDirectory, @"Data\dbMiddle.db"));
            }
        }

        protected string poslitedb_temp
        {

            get
            {
                return System.IO.Path.GetFullPath(System.IO.Path.Combine(data_temp_request, @"dbMiddle.db"));
            }
        }

        /// <summary>
        /// Each temp-folder getter creates its folder as a side effect, so reading the property
        /// before writing files is enough to make the folder exist.
        /// </summary>
        protected string data_temp
        {
            get
            {
                string data_temp = System.IO.Path.GetFullPath(System.IO.Path.Combine(_BaseDirectory, @"Data\temp"));
                if (!System.IO.File.Exists(data_temp))
                {
                    System.IO.Directory.CreateDirectory(data_temp);
                }
                return data_temp;
            }
        }

        protected string data_temp_request
        {
            get
            {
                string data_temp = System.IO.Path.GetFullPath(System.IO.Path.Combine(_BaseDirectory, @"Data\temp\request"));
                if (!System.IO.File.Exists(data_temp))
                {
                    System.IO.Directory.CreateDirectory(data_temp);
                }
                return data_temp;
            }
        }
        protected string data_temp_receive
        {
            get
            {
                string data_temp = System.IO.Path.GetFullPath(System.IO.Path.Combine(_BaseDirectory, @"Data\temp\receive"));
                if (!System.IO.File.Exists(data_temp))
                {
                    System.IO.Directory.CreateDirectory(data_temp);
                }
                return data_temp;
            }
        }

        /// <summary>
        /// Maps a ServiceResult reply to BaseResult: Success is true only when State is
        /// ServiceState.Done, and the service message is appended. A null reply (failed call or
        /// exception) is replaced with a new ServiceResult, so the mapping still runs.
        /// </summary>
        protected BaseResult DoPost(string url, System.Collections.Generic.Dictionary<string, string> parameters, bool sign = true, bool is_log = true)
        {
            BaseResult br_return = new BaseResult();
            ServiceResult sr = WebPost<ServiceResult>(url, parameters, sign, 188000, null, null, is_log) ?? new ServiceResult();
            br_return.Success = (sr.State == ServiceState.Done);
            br_return.Data = sr.Data;
            br_return.Message.Add(sr.Message);
            br_return.Level = sr.Level;
            return br_return;
        }

        protected ServiceResult DoPostImport(string url, System.Collections.Generic.Dictionary<string, string> parameters, bool sign = true)
        {
            ServiceResult sr = WebPost<ServiceResult>(url, parameters, sign, 188000, null, null, true) ?? new ServiceResult();
            return sr;
        }
        /// <summary>
        /// Deserializes the reply straight into BaseResult, so the service's own success flag is
        /// used. A failed call yields an empty new BaseResult.
        /// </summary>
        protected BaseResult DoPost2(string url, System.Collections.Generic.Dictionary<string, string> parameters, bool sign = true)
        {
            BaseResult br_return = WebPost<BaseResult>(url, parameters, sign, 188000, null, null, true) ?? new BaseResult();
            return br_return;
        }

        /// <summary>
        /// The client id joins the ids with an underscore, e.g. "M1" and "S2" give "M1_S2".
        /// GetClientToken runs outside WebPost's try block, so a failed lookup throws to the caller
        /// instead of producing an empty result.
        /// </summary>
        protected BaseResult DoPostForWsc(string url, System.Collections.Generic.Dictionary<string, string> parameters, bool sign = true)
        {
            string clientToken = GetClientToken();
            string clientId = $"{this.Id_masteruser}_{this.Id_shop}";
            BaseResult br_return = WebPost<BaseResult>(url, parameters, sign, 188000, clientToken, clientId, true) ?? new BaseResult();
            return br_return;
        }

        /// <summary>
        /// Any exception is logged and becomes default(T), which is null for the result classes
        /// used here. The callers above substitute new objects for that null.
        /// </summary>
        private T WebPost<T>(string url, System.Collections.Generic.Dictionary<string, string> parameters, bool sign, int outtime, string clientToken = null, string clientId = null, bool is_log = true)
        {
            try
            {
                string strRequestResult = string.Empty;
                string newUrl = string.Empty;
                // A URL containing no "http" is treated as relative and appended to Busin_url,
                // e.g. "/api/x" becomes Busin_url + "/api/x".
                if (!url.ToLower().Contains("http") && !url.ToLower().Contains("https"))
                {
                    newUrl = this.Busin_url + url;
                }
                else
                {
                    newUrl = url;
                }
                if (sign)
                {
                    // The signature is computed before "sign" is added, so it covers only the
                    // caller's parameters. Add changes the caller's dictionary, so a second signed
                    // call with the same dictionary throws on the duplicate key. The catch below
                    // turns that into default(T).
                    string strSign = SignUtil.SignRequest(parameters, this.Ticket);
                    parameters.Add("sign", strSign);
                }
                if (is_log == true)
                {
                    Log.Info("请求报文：" + newUrl.ToLower() + "?" + HttpUtil.BuildQuery(parameters));
                }
                strRequestResult = HttpUtil.Post(newUrl, parameters, outtime, clientToken, clientId);
                if (is_log == true)
                {
                    Log.Info("返回报文：" + strRequestResult);
                }
                if (strRequestResult == null)
                {
                    return default(T);
                }
                return JsonConvert.DeserializeObject<T>(strRequestResult);
            }
            catch (Exception ex)
            {
                Log.Error("WebPost=>" + ex.Message);
            }
            return default(T);
        }

        /// <summary>
        /// A JSON template gives the entity its shape and its pagesize value. Every other field is
        /// overwritten from the session and from database rows, then the entity is serialized and
        /// AES-encrypted with Ticket as key.
        /// </summary>
        private string GetClientToken()
        {
            string clientToken = string.Empty;
            WscLoginEntity info = JsonConvert.DeserializeObject<WscLoginEntity>("{ \"phone\":\"\",\"id_cyuser\":\"\",\"id_user\":\"00000000-0000-0000-0000-000000000001\",\"is_sysmanager\":\"1\",\"id_shop_master\":\"2308116600000111\",\"flag_type_shop\":1,\"flag_master\":1,\"username\":\"13800000000\",\"version\":\"20\",\"bm_shop\":\"1000\",\"flag_industry\":160,\"pagesize\":50,\"id_shop_info\":{ \"mc\":\"13800000000_总部\"} }");
            info.phone = "";
            info.id_cyuser = Id_masteruser;
            info.id_user = Id_user;
            info.id_shop_master = _id_shop;
            // The session counts as the master account when the user id equals the master user id.
            // That sets both is_sysmanager and flag_master to 1; otherwise both are 0.
            if (Id_user == Id_masteruser)
            {
                info.is_sysmanager = "1";
                info.flag_master = 1;
            }
            else
            {
                info.is_sysmanager = "0";
                info.flag_master = 0;
            }

            // The shop and user rows are dereferenced without a check, so a missing row raises
            // NullReferenceException to the caller.
            Hashtable ht = new Hashtable { { "id", Id_shop } };
            Tb_Shop shop = this.DAL.GetItem<Tb_Shop>(ht);
            info.flag_type_shop = (int)shop.flag_type;
            info.bm_shop = shop.bm;
            info.id_shop_info.mc = shop.mc;
            Hashtable ht2 = new Hashtable();
            ht2.Add("id", Id_user);
            Tb_User user = this.DAL.GetItem<Tb_User>(ht2);
            info.version = user.version.ToString();
            info.flag_industry = user.flag_industry;
            info.username = Global.LoginInfo.mc_user;

            clientToken = JalriMex.Utility.AESUtil.Encrypt(JsonConvert.SerializeObject(info, ""), Ticket);
            return clientToken;
        }
    }
}
