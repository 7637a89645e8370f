/*
 * Base class for the business-logic layer, giving shared access to remembered settings, the server
 * address and signed HTTP calls. Identity values such as shop, user and ticket are read from the
 * ini settings on every access, while the MAC address and server URL are cached in static fields
 * shared by all instances. Calls flow from DoPost through WebPost, which signs the parameters with
 * the stored ticket, posts them, logs both sides and deserializes the JSON reply. GetKey fetches
 * app credentials once and stores them back into the settings.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.IDAL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace JalriMex.CcTool.BLL
{
    public class BaseBLL : BaseUtil, IBaseBLL
    {
        /// <summary>
        /// Each instance creates its own data-access object.
        /// </summary>
        public IBaseDAL DAL = new DAL.BaseDAL();
        public HttpClientUtil _client = new HttpClientUtil();

        /// <summary>
        /// Static, so one cached value serves every instance; setting it through mac changes it for
        /// all of them.
        /// </summary>
        private static string _mac;

        public BaseBLL()
        {

        }

        /// <summary>
        /// Not cached: each read goes back to the settings, so later changes to REMEMBER/STOREID
        /// are seen right away.
        /// </summary>
        public string id_shop
        {
            get
            {
                return ini.GetValue("REMEMBER", "STOREID");
            }
        }

        public string id_masteruser
        {
            get
            {
                return ini.GetValue("REMEMBER", "ID_MASTERUSER");
            }
        }

        public string id_user
        {
            get
            {
                return ini.GetValue("REMEMBER", "ID_USER");
            }
        }

        public string busin_url
        {
            get
            {
                return ini.GetValue("REMEMBER", "BUSIN_URL");
            }
        }

        public string ticket
        {
            get
            {
                return ini.GetValue("REMEMBER", "TICKET");
            }
        }

        /// <summary>
        /// Looked up only on first use. An empty value from GetMacLocal is not cached, so the next
        /// read tries again.
        /// </summary>
        public string mac
        {
            get
            {
                if (string.IsNullOrEmpty(_mac))
                {
                    _mac = SystemUtil.GetMacLocal();
                }
                return _mac;
            }
            set
            {
                _mac = value;
            }
        }

        protected BaseResult PingIP(string ip)
        {
            BaseResult res = new BaseResult { Success = SystemUtil.PingIp(ip) };
            if (!res.Success)
            {
                res.Message.Add("无法连接" + ip);
            }
            return res;
        }

        private static string _Url = string.Empty;

        /// <summary>
        /// Reads Product/Url through a separate IniUtil instance, and writes the default back
        /// through ini. _Url is assigned before ini.SetValue reads Url, so that inner read returns
        /// the cached value instead of recursing.
        /// </summary>
        protected string Url
        {
            get
            {
                if (string.IsNullOrEmpty(_Url))
                {
                    string url = new IniUtil(null).GetValue("Product", "Url");
                    if (!string.IsNullOrEmpty(url))
                    {
                        _Url = url;
                        return url;
                    }
                    _Url = "http://esl.example";
                    ini.SetValue("Product", "Url", Url);
                }
                return _Url;
            }
            set { _Url = value; }
        }

        /// <summary>
        /// Milliseconds since the Unix epoch in UTC, rounded to a whole number. For example, 1.5
        /// seconds after the epoch gives "1500".
        /// </summary>
        protected static string GetTimeStamp()
        {
            TimeSpan ts = DateTime.UtcNow - new DateTime(1970, 1, 1, 0, 0, 0, 0);
            return Convert.ToInt64(ts.TotalMilliseconds).ToString();
        }

        /// <summary>
        /// Uses stored APPID/APPSECRET when both are present. Otherwise it requests them with a
        /// signed login and saves them. Any exception, including an unreadable reply, ends with
        /// Success false and only the exception message.
        /// </summary>
        protected BaseResult GetKey()
        {
            BaseResult res = new BaseResult { Success = true };
            try
            {
                string appid = ini.GetValue("ESLSETTING", "APPID");
                string appsecret = ini.GetValue("ESLSETTING", "APPSECRET");

                AppIdModel appModel = new AppIdModel { AppID = appid, AppSecret = appsecret };
                if (string.IsNullOrEmpty(appModel.AppID) || string.IsNullOrEmpty(appModel.AppSecret))
                {
                    string token = "YOUR_SIGN_TOKEN";
                    string storecode = ini.GetValue("ESLSETTING", "STORESCODE");
                    string username = ini.GetValue("ESLSETTING", "USERCODE");
                    string pwd = ini.GetValue("ESLSETTING", "PASSWORD");

                    // The sign is computed before it is added, so it never covers itself. The
                    // stored password is passed through MD5Decrypt and then hashed with Md5.
                    Dictionary<string, string> dic = new Dictionary<string, string>
                    {
                        {"username",username },
                        {"pwd",EncryptUtil.Md5(EncryptUtil.MD5Decrypt(pwd))},
                        {"ts",GetTimeStamp()}
                    };
                    string sign = SignUtil.SignRequest(dic, token);

                    dic.Add("sign", sign);

                    string result = new WebUtils().DoPost(Url + ApiUrl.ThirdService_GetAppSetting, dic, 60 * 1000);
                    if (string.IsNullOrEmpty(result))
                    {
                        res.Success = false;
                        res.Message.Clear();
                        res.Message.Add("获取签名失败");
                        return res;
                    }
                    ServiceResult sr = Utility.JsonConvert.DeserializeObject<ServiceResult>(result);
                    res.Success = sr.State == ServiceState.Done;
                    res.Data = sr.Data;
                    res.Message.Add(sr.Message);
                    if (res.Success && res.Data != null)
                    {
                        appModel = Utility.JsonConvert.DeserializeObject<AppIdModel>(res.Data.ToString());
                        ini.SetValue("ESLSETTING", "APPID", appModel.AppID);
                        ini.SetValue("ESLSETTING", "APPSECRET", appModel.AppSecret);
                    }
                    else
                    {
                        res.Success = false;
                        // Keeps the server's message when it has one and falls back to the generic
                        // failure text only when the first message is empty.
                        if (string.IsNullOrEmpty(res.Message.FirstOrDefault()))
                        {
                            res.Message.Clear();
                            res.Message.Add("获取签名失败");
                        }
                        return res;
                    }
                }
                appid = appModel.AppID;
                if (!string.IsNullOrEmpty(appid))
                {
                    // The master user is the part of the AppID before the first underscore:
                    // "abc_123" gives "abc". An AppID with no underscore makes Substring throw, so
                    // the method reports failure through the catch.
                    var masteruser = appid.Substring(0, appid.IndexOf('_'));
                    ini.SetValue("REMEMBER", "ID_MASTERUSER", masteruser);
                }
                res.Data = appModel;
            }
            catch (Exception ex)
            {
                res.Success = false;
                res.Message.Clear();
                res.Message.Add(ex.Message);
            }
            return res;
        }

        /// <summary>
        /// A null result from WebPost is replaced by an empty ServiceResult, so callers always get
        /// a BaseResult, never null.
        /// </summary>
        protected BaseResult DoPost(string url, Dictionary<string, string> parameters, bool sign = true)
        {
            BaseResult br = new BaseResult { };
            ServiceResult sr = WebPost<ServiceResult>(url, parameters, sign) ?? (new ServiceResult { });
            br.Success = sr.State == ServiceState.Done;
            br.Data = sr.Data;
            br.Message.Add(sr.Message);
            br.Level = sr.Level;
            return br;
        }

        /// <summary>
        /// Returns default(T) when the request fails or gets no reply.
        /// </summary>
        protected T DoPost<T>(string url, Dictionary<string, string> parameters, bool sign = true)
        {
            return WebPost<T>(url, parameters, sign);
        }

        /// <summary>
        /// post请求
        /// </summary>
        /// <param name="url"></param>
        /// <param name="dics"></param>
        /// <returns></returns>
        protected T WebPost<T>(string url, Dictionary<string, string> dics, bool sign)
        {
            try
            {
                if (!url.ToLower().Contains("http"))
                {
                    url = "http://" + url;
                }
                // Adds "sign" to the caller's own dictionary. A dictionary that already holds a
                // sign is sent as it is, without re-signing.
                if (sign && !dics.ContainsKey("sign"))
                {
                    string signValue = SignUtil.SignRequest(dics, ticket);
                    dics.Add("sign", signValue);
                }
                string param = _client.BuildQuery(dics, true);
                // A random four-digit tag pairs each request log line with its reply. The URL is
                // lowercased only in the log, not in the request.
                int random = new Random().Next(1000, 9999);
                Log.Info($"[{random}]请求报文：{url.ToLower()}?{param}");
                string result = _client.PostAsync(url, param);
                string s = $"{result}";
                Log.Info($"[{random}]返回报文：{ s}");
                if (result != null)
                {
                    return Utility.JsonConvert.DeserializeObject<T>(result);
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed, so callers see only default(T).
                Log.Info($"WebPost=>{ex.Message}");
            }
            return default(T);
        }

        /// <summary>
        /// 获取文件流
        /// </summary>
        /// <param name="url"></param>
        /// <param name="filename"></param>
        protected void DoDownload(string url, string filename)
        {
            try
            {
                // Exceptions thrown by DownloadAsync are logged and not rethrown, so the caller
                // cannot tell whether the download failed.
                _client.DownloadAsync(url, filename);
            }
            catch (Exception ex)
            {
                Log.Info($"DoDownload=>{ex.Message}");
            }
        }
    }
}
