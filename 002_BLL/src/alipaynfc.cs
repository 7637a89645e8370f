/*
 * Wraps the native bpaas_api library to drive an Alipay NFC payment device: nfcinit starts it,
 * nfcstatrt opens or updates a cashier page for an order, and nfcDeviceInfo asks for hardware
 * details. The native calls report progress and completion through the on_process and on_finish
 * callbacks. These log failures and, when flag_payment_use_hyid is "1", parse the returned
 * extension data and raise TransfEvent. Settings come from the local and parameter tables through
 * lazily cached static properties, several of which load only after IsStart has been read as "1".
 * on_finish flags certain result codes, which make nfcstatrt turn its next "update" into "show".
 * check installs the device runtime by downloading a release, checking its MD5 hash and running
 * it.
 */
using log4net;
using Model;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace BLL
{
    public class alipaynfc
    {
        private static string _IsStart;
        private static string _sncode;
        [DllImport("bpaas_api.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void abcp_init(string p_arg, string app_id, string app_version, string json_param, CallbackFunc on_process, CallbackFunc on_finish);
        [DllImport("bpaas_api.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void abcp_start_service(int p_arg, string app_id, string service_code, string json_param, CallbackFunc on_process, CallbackFunc on_finish);
        [DllImport("bpaas_api.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern void abcp_stop_service(string p_arg, string app_id, string service_code, string json_param, CallbackFunc on_process, CallbackFunc on_finish);
        [UnmanagedFunctionPointer(CallingConvention.Cdecl)]
        public delegate void CallbackFunc(int p_arg, int code, string sub_code, string sub_msg, string result);
        public delegate void TransfDelegate(extInfo_1 extinfo);
        public static event TransfDelegate TransfEvent;
        private static ILog Log = LogManager.GetLogger("SYSLOG");
        private static bool _isafresh = false;
        /// <summary>
        /// Kept in static fields so these delegates stay referenced and the garbage collector does
        /// not free them while the native library can still call them.
        /// </summary>
        static CallbackFunc on_process1 = new CallbackFunc(on_process);
        static CallbackFunc on_finish1 = new CallbackFunc(on_finish);
        /// <summary>
        /// Serialises calls to nfcstatrt.
        /// </summary>
        private static object _lock = new object();

        #region  config
        public static string IsStart { get { if (_IsStart == null) { _IsStart = new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "nfc_enable")?.value ?? "0"; } return _IsStart; } set { _IsStart = value; } }
        /// <summary>
        /// While enabled, nfc_sncode is re-read on every access; otherwise the last stored value,
        /// possibly null, is returned.
        /// </summary>
        public static string sncode { get { if (_IsStart == "1") { _sncode = new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "nfc_sncode")?.value ?? "0"; } return _sncode; } set { _sncode = value; } }
        private static string _app_id;
        /// <summary>
        /// Returns a fixed value used for init, device queries and trades. app_id_hy below instead
        /// reads pay_alipay_nfc_mch_id and falls back to the same fixed value.
        /// </summary>
        public static string app_id { get { if (string.IsNullOrEmpty(_app_id)) { _app_id = "YOUR_ALIPAY_APP_ID"; } return _app_id; } }
        private static string _app_id_hy;
        public static string app_id_hy { get { if (string.IsNullOrEmpty(_app_id_hy)) { var id = new Ts_ParmBLL().Get("pay_alipay_nfc_mch_id"); _app_id_hy = string.IsNullOrEmpty(id) ? "YOUR_ALIPAY_APP_ID" : id; } return _app_id_hy; } }

        private static string _pay_alipay_nfc_secret;
        /// <summary>
        /// This getter and the next ones test the _IsStart field, so they return null until IsStart
        /// has been read and found "1". Once loaded, a non-empty value is cached. Empty settings
        /// fall back to defaults, such as "*" for the version and "" for the provider and template
        /// ids.
        /// </summary>
        public static string pay_alipay_nfc_secret { get { if (_IsStart == "1" && string.IsNullOrEmpty(_pay_alipay_nfc_secret)) { var s = new Ts_ParmBLL().Get("pay_alipay_nfc_secret"); _pay_alipay_nfc_secret = string.IsNullOrEmpty(s) ? "YOUR_NFC_SECRET" : s; } return _pay_alipay_nfc_secret; } }
        private static string _pay_alipay_nfc_version;
        public static string pay_alipay_nfc_version { get { if (_IsStart == "1" && string.IsNullOrEmpty(_pay_alipay_nfc_version)) { var s = new Ts_ParmBLL().Get("pay_alipay_nfc_version"); _pay_alipay_nfc_version = string.IsNullOrEmpty(s) ? "*" : s; } return _pay_alipay_nfc_version; } }
        private static string _providerld;
        public static string providerld { get { if (_IsStart == "1" && string.IsNullOrEmpty(_providerld)) { var s = new Ts_ParmBLL().Get("pay_alipay_nfc_providerid"); _providerld = string.IsNullOrEmpty(s) ? "" : s; } return _providerld; } }
        private static string _templateld;
        public static string templateld { get { if (_IsStart == "1" && string.IsNullOrEmpty(_templateld)) { var s = new Ts_ParmBLL().Get("pay_alipay_nfc_templateid"); _templateld = string.IsNullOrEmpty(s) ? "" : s; } return _templateld; } }
        #endregion

        public static void on_process(int p_arg, int code, string sub_code, string sub_msg, string result)
        {
            try
            {
                // Codes 0 and 1000, which on_finish treats as success, are ignored; any other code
                // is logged.
                switch (code)
                {
                    case 0:
                        break;
                    case 1000:
                        break;
                    default:
                        // Takes the bytes of sub_msg in the system ANSI code page and decodes them
                        // as UTF-8, and the log shows both forms.
                        var str = Encoding.UTF8.GetString(Encoding.Default.GetBytes(sub_msg));//转码
                        Log.Info($"on_process:  p_arg:{p_arg} code:{code} sub_code:{sub_code} sub_msg:{ sub_msg} str:{str} result: {result}");
                        break;
                }
            }
            catch (Exception e)
            {
                Log.Info("NFC on_process 异常:" + e.Message);
            }
        }
        public static void on_finish(int p_arg, int code, string sub_code, string sub_msg, string result)
        {
            try
            {
                if (code == 0 || code == 1000)
                {
                    Log.Info("NFC设备操作成功on_finish");
                    var resultObj = JsonConvert.DeserializeObject<Model.alipaynfcresult>(result);
                    // Subcodes Q11004 and Q11002 set _isafresh, so the next "update" from
                    // nfcstatrt is sent as "show"; any other successful result clears the flag.
                    if (resultObj.result?.subCode == "Q11004" || resultObj.result?.subCode == "Q11002")
                    {
                        _isafresh = true;
                    }
                    else
                    {
                        _isafresh = false;
                    }
                    if (BaseBLL.flag_payment_use_hyid == "1")
                    {
                        // p_arg 2 is the value nfcstatrt passes, so only its results reach
                        // TransfEvent. extInfo is a JSON string nested inside the result and is
                        // parsed on its own.
                        if (p_arg == 2 && resultObj.result != null && !string.IsNullOrEmpty(resultObj.result.extInfo))
                        {
                            extInfo_1 bExtInfo = JsonConvert.DeserializeObject<Model.extInfo_1>(resultObj.result.extInfo);
                            if (bExtInfo != null)
                            {
                                Log.Info("碰一碰会员alipayUid:" + bExtInfo.alipayUid);
                            }
                            TransfEvent?.Invoke(bExtInfo);
                        }
                    }
                }
                else
                {
                    var str = Encoding.UTF8.GetString(Encoding.Default.GetBytes(sub_msg));//转码
                    Log.Info($"on_finish:  p_arg:{p_arg} code:{code} sub_code:{sub_code} sub_msg:{ sub_msg} str:{str} result: {result}");
                }
            }
            catch (Exception e)
            {
                Log.Info("NFC on_finish 异常:" + e.Message);
            }
        }

        /// <summary>
        /// NFC初始化 10秒
        /// </summary>
        public static bool nfcinit(bool istest = false, string p_arg = "", CallbackFunc on_finish_tmp = null, CallbackFunc on_process_tmp = null)
        {
            try
            {
                // IsStart is evaluated first, which also loads _IsStart for the secret and version
                // getters below. istest lets a disabled device be initialised.
                if (IsStart != "1" && !istest)
                    return false;
                Log.Info("NFC设备正在初始化...");
                var json_param = JsonConvert.SerializeObject(new Dictionary<string, object>
                {
                    { "bpaasSign", pay_alipay_nfc_secret},
                    { "encode_sys_ansi",1}
                });
                // The serialised settings get the same ANSI-to-UTF-8 reinterpretation as the
                // callback messages before they go to the library.
                var json_param_utf8 = Encoding.UTF8.GetString(Encoding.Default.GetBytes(json_param));
                if (on_finish_tmp == null) on_finish_tmp = on_finish1;
                if (on_process_tmp == null) on_process_tmp = on_process1;
                // Callers' callbacks replace the defaults only when given. true below means no
                // exception was thrown, and the device's own outcome arrives through the
                // callbacks.
                abcp_init("abcp_init", app_id, pay_alipay_nfc_version, json_param_utf8, on_process_tmp, on_finish_tmp);
            }
            catch (Exception e)
            {
                Log.Info($"NFCinit:{p_arg}:" + e.Message);
                return false;
            }
            return true;
        }

        /// <summary>
        /// NFC交易 10秒
        /// </summary>
        /// <param name="amount">金额</param>
        /// <param name="tradeNo">订单流水</param>
        /// <returns></returns>
        public static bool nfcstatrt(string amount, string tradeNo, string operateType, string cashierType, List<Line> lines, string p_arg = " ", bool istest = false)
        {
            try
            {
                // The lock keeps the check and reset of _isafresh and the native start call
                // together when threads call at once.
                lock (_lock)
                {
                    if (IsStart != "1" && !istest)
                        return false;
                    bool flag_payment_use_hyid = BaseBLL.flag_payment_use_hyid == "1" ? true : false;

                    var appId = app_id;

                    // When flag_payment_use_hyid is "1", the "opencardpay" page is opened and
                    // enableSendHid is false; otherwise the "cashier" page is used with
                    // enableSendHid true.
                    var opencardpay = BaseBLL.flag_payment_use_hyid == "1" ? "opencardpay" : "cashier";

                    if (_isafresh && operateType == "update")
                    {
                        operateType = "show";
                        _isafresh = false;
                    }  
                    List<alipaynfcgoods> goodslist = new List<alipaynfcgoods>();
                    // Each line maps mc to title, je to price, bm to innerGoodsId, barcode to
                    // outGoodsId and sl to quantity. A null list sends an empty array.
                    if (lines != null)
                    {
                        foreach (var a in lines)
                        {
                            alipaynfcgoods good = new alipaynfcgoods()
                            {
                                title = a.mc,
                                price = a.je,
                                innerGoodsId = a.bm,
                                outGoodsId = a.barcode,
                                quantity = a.sl
                            };
                            goodslist.Add(good);
                        }
                    }
                    var saasinfo = new SaasInfo()
                    {
                        saasMerchantID = Utility.LogonModel.shop.bm,
                        saasVersion = "V" + Utility.VersionUtil.VERSION,
                        saasTradeStatus = "3",
                        orderID = tradeNo, //订单号
                        appID = appId//当前的支付宝AppID
                    };

                    Dictionary<String, Object> value = new Dictionary<string, object>() { };
                    value.Add("amount", amount);          //金额
                    value.Add("enableSendHid", !flag_payment_use_hyid);
                    value.Add("tradeNo", tradeNo);       //订单流水
                    value.Add("cashierType", cashierType);
                    value.Add("opencardpayType", "customer");          //固定值
                    value.Add("appId", "YOUR_ALIPAY_OPENCARD_APP_ID");            //固定值
                    value.Add("providerId", providerld);
                    value.Add("templateId", templateld);
                    // goods and saasInfo are embedded as JSON strings, and the whole value
                    // dictionary is serialised again into the params string, so the library gets
                    // JSON nested inside JSON strings.
                    value.Add("goods", JsonConvert.SerializeObject(goodslist));          //商品入参保留，同时填入saasInfo信息
                    value.Add("saasInfo", JsonConvert.SerializeObject(saasinfo));          //SaaS入参保留

                    var json_param = JsonConvert.SerializeObject(new Dictionary<string, object>
                        {
                            { "page", opencardpay },
                            { "operateType", operateType },
                            { "bpaasExecutor", "nfc"},
                            { "__bpaas_ipc_timeout__" , -1},
                            { "params",JsonConvert.SerializeObject (value)}
                        });
                    // p_arg 2 tags this call so on_finish can recognise its results.
                    abcp_start_service(2, appId, "BPaaSCashier", json_param, on_process1, on_finish1);
                }
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
            // true is returned whenever the enable check passed, even if an exception was logged.
            return true;
        }



        /// <summary>
        /// NFC获取NFC设备的硬件信息 10秒
        /// </summary>
        /// <returns></returns>
        public static bool nfcDeviceInfo(CallbackFunc on_finish_tmp = null, CallbackFunc on_process_tmp = null)
        {
            try
            {
                var json_param = JsonConvert.SerializeObject(new Dictionary<string, object>
                {
                    { "bpaasExecutor", "nfc"}
                });
                // Uses p_arg 9 and passes the given callbacks straight through. By default both
                // are null rather than the class's handlers, and the method returns true
                // unconditionally.
                abcp_start_service(9, app_id, "BPasSDeviceInfo", json_param, on_process_tmp, on_finish_tmp);
            }
            catch (Exception ex)
            {
                Log.Info(ex.Message);
            }
            return true;
        }


        /// <summary>
        /// 检查nfc是否安装
        /// </summary>
        /// <returns></returns>
        public bool check()
        {
            // The expected hash of the release file, compared in upper case with the output of
            // GetMD5Hash.
            string install_md5 = "a4e7024449ce06a776c08debd5e9921b";
            string nfc_path = @"C:\opt\ant-abcp\";
            string nfc_ap_path = @"C:\opt\pos\";
            string parent_path = @"C:\opt\";

            if (Directory.Exists(nfc_path) && Directory.Exists(nfc_ap_path)) return true;//如果已经安装 跳过

            if (Directory.Exists(parent_path))
            {
                // Removes any partial install folders before reinstalling; other content under
                // the parent folder is kept.
                if (Directory.Exists(nfc_path)) Directory.Delete(nfc_path, true);
                if (Directory.Exists(nfc_ap_path)) Directory.Delete(nfc_ap_path, true);
            }
            // Makes sure the parent folder exists, so the installer can create both folders below
            // it.
            Directory.CreateDirectory(parent_path);

            var bat = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "nfc_install.bat"));
            var abcp_release = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "abcp_release.exe"));
            // runProcess types this line into cmd.exe in the application start-up folder, so curl
            // saves the file there; the trailing &exit closes the shell.
            runProcess("cmd.exe", $"curl -o abcp_release.exe https://mdn.alipayobjects.com/biometric_face/afts/file/A*S3JwToC1lxsAAAAAAAAAAAAAAbowAQ/abcp-6.4.105.1.exe&exit");
            string release_md5 = null;
            // If the download is missing, File.OpenRead throws, the hash stays null and the
            // installer is not run.
            try { release_md5 = GetMD5Hash(abcp_release); } catch (Exception e) { Log.Info(e.Message); }
            if (release_md5 == install_md5.ToUpper())
            {
                // Runs the release with the install path and app id as arguments, and only when
                // the hash matches.
                runProcess("cmd.exe", $"abcp_release.exe {nfc_path} {app_id}");
            }
            // The install counts as successful only if both folders exist afterwards.
            if (Directory.Exists(nfc_path) && Directory.Exists(nfc_ap_path)) return true;
            return false;
        }
        void runProcess(string fileName, string parm)
        {
            try
            {
                // Always starts cmd.exe and writes parm to its standard input as one command line.
                // WaitForExit gives up after 60 seconds, and Close releases the handle without
                // ending the process.
                var p = new Process();
                p.StartInfo.FileName = @"cmd.exe";
                p.StartInfo.UseShellExecute = false;
                p.StartInfo.RedirectStandardInput = true;
                p.StartInfo.RedirectStandardOutput = true;
                p.StartInfo.RedirectStandardError = true;
                p.StartInfo.CreateNoWindow = true;
                p.StartInfo.WorkingDirectory = Application.StartupPath;
                p.Start();
                p.StandardInput.WriteLine(parm);
                p.StandardInput.AutoFlush = true;
                p.WaitForExit(60 * 1000);
                p.Close();
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                Log.Info(e.Message);
            }
            catch (Exception e)
            {
                Log.Info(e.Message);
            }

        }
        /// <summary>
        /// Runs fileName directly, with parm as its arguments and the start-up folder as working
        /// directory, waits up to one minute and logs start failures.
        /// </summary>
        void startProcess(string fileName, string parm)
        {
            ProcessStartInfo info = new ProcessStartInfo();
            info.WorkingDirectory = Application.StartupPath;
            info.FileName = fileName;
            info.Arguments = parm;
            try
            {
                Process.Start(info).WaitForExit(1 * 60 * 1000);
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                Log.Info(e.Message);
            }
            catch (Exception e)
            {
                Log.Info(e.Message);
            }
        }
        /// <summary>
        /// Returns the file's MD5 as 32 uppercase hex characters without dashes; a missing file
        /// makes File.OpenRead throw to the caller.
        /// </summary>
        public static string GetMD5Hash(string filePath)
        {
            using (var md5 = MD5.Create())
            {
                using (var stream = File.OpenRead(filePath))
                {
                    return BitConverter.ToString(md5.ComputeHash(stream)).Replace("-", "").ToUpperInvariant();
                }
            }
        }
    }
}
