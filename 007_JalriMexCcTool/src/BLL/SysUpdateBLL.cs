/*
 * Checks an update server for a newer build of this tool and prepares the settings and file that
 * an updater needs. ExecUpdate starts a background clock sync, writes the Update section of the
 * ini, posts the current version and compares the server's version as an integer. A newer version
 * must still pass CheckVersion, which asks a second service for the highest allowed version. Only
 * then is the download URL saved, and the updater file must be present on disk. GetDescription
 * supplies the scale type's display name used in the updater title.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using JalriMex.CcTool.IBLL;
using static JalriMex.CcTool.Model.Enums;
using JalriMex.CcTool.DAL;
using System.ServiceProcess;
using System.ServiceProcess.Design;
using System.Collections.Generic;
using System.Timers;
using Ionic.Zip;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using System.Net.NetworkInformation;
using System.Windows.Utility;
using JalriMex.CcTool.Utility;

namespace JalriMex.CcTool.BLL
{
    public class SysUpdateBLL : BaseBLL, ISysUpdateBLL
    {
        /// <summary>
        /// Looks up the enum member's name and returns its DescriptionAttribute text. A value that
        /// is not a named member, or a member without the attribute, gives null. Enum.GetName
        /// throws when T is not an enum.
        /// </summary>
        public static string GetDescription<T>(T value)
        {
            var type = value.GetType();
            var valueStr = Enum.GetName(type, value);
            if (valueStr != null)
            {
                var f = type.GetField(valueStr);
                if (f != null)
                {
                    var attr = Attribute.GetCustomAttribute(f, typeof(DescriptionAttribute), false) as DescriptionAttribute;
                    if (attr != null) return attr.Description;
                }
            }
            return null;
        }
        public bool ExecUpdate(byte[] bytes)
        {
            // Not awaited: the clock sync runs alongside the update check, and its outcome does
            // not affect the return value.
            GetSysTime();
            var url = "http://update.example/esb.axd/upgrade";
            var productName = PNameUtil.GetPName();            
            var moduleName = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
            var key = "YOUR_ALLOW_KEY";//校验更新的key
            var id = "YOUR_APP_ID";//后台配置id
            var pname = GetDescription(PUtil.TYPE);//当前电子秤类型
            BaseUtil.ini.SetValue("Update", "APPNAME",  StringExtensions.ToLang(pname + "更新"));
            BaseUtil.ini.SetValue("Update", "Url", url);
            BaseUtil.ini.SetValue("Update", "FileName", moduleName);
            BaseUtil.ini.SetValue("Update", "ProductName", productName);
            BaseUtil.ini.SetValue("Update", "English", LangUtil.Lang == MultiLang.en_us ? "1" : "0");
            // An empty stored version falls back to VersionUtil.upversion and is saved, so later
            // runs read it from the ini.
            var version = BaseUtil.ini.GetValue("Update", "Version");
            if (string.IsNullOrEmpty(version))
            {
                version = VersionUtil.upversion;
            }
            BaseUtil.ini.SetValue("Update", "Version", version);
            // The obj value is a hand-built object literal using single quotes, and Soft is itself
            // a quoted string holding an array with escaped quotes.
            var data = new Dictionary<string, string>{
                { "obj", "{AllowKey:'" + key + "',ID:'" + id + "',Soft:'[{bm_soft:\\'" + productName + "\\',version:\\'" + version + "\\'}]'}" }
            };   
            var result = DoPost(url, data, true);
            if (!result.Success)
            {
                return false;
            }
            // The reply's first message is parsed as an array of url/version pairs, and only the
            // first pair is used.
            var entity = JsonConvert.DeserializeAnonymousType(result.Message.FirstOrDefault(), new[] { new { url = "", version = "" } })
                .FirstOrDefault();
            //判断版本
            long.TryParse(version, out var ver1);
            long.TryParse(entity?.version ?? "", out var ver2);
            if (ver1 >= ver2)
            {
                Log.Info($"当前版本：{ver1}，服务器版本：{ver2}");
                return false;
            }           
            if (!CheckVersion(entity?.version))
            {
                return false;
            }
            // The download URL is written before the updater file check, so it stays saved even
            // when false is returned below.
            BaseUtil.ini.SetValue("Update", "DOWNLOAD", entity?.url);
            Log.Info("开始启动升级程序");
            // Supplied bytes overwrite the updater file. With null, an updater already on disk is
            // used, and the method succeeds only if that file exists.
            if (bytes != null)
                File.WriteAllBytes(DirUtil.AuxiliaryToolUpdate, bytes);
            if (!File.Exists(DirUtil.AuxiliaryToolUpdate))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 获取系统时间
        /// </summary>
        private void GetSysTime()
        {
            try
            {
                //开启线程，去执行方法后面代码
                Task.Run(() =>
                {
                    var startDate = DateTime.Now;   //记录请求开始的时间
                    var endUtcDt = NtpUtil.GetUtcTime("pool.ntp.org");   //请求方法后，获取网络时间
                    var endLocalDt = endUtcDt.ToLocalTime();
                    var endDate = DateTime.Now;  //记录请求结束的时间
                    var datetimeSpan = endDate - startDate;  //请求的时间差
                    // Half the round trip is added to the server time as an estimate of travel
                    // time. Example: a 400 ms request adds 200 ms to the server time before it is
                    // compared with the local clock at the end of the request.
                    var totalMilliseconds = datetimeSpan.TotalMilliseconds / 2;   //请求时间差除以2 得到大概同步本地的时间
                    var curDt = endLocalDt.AddMilliseconds(totalMilliseconds); //处理得到准确时间
                    var span = Math.Abs((endDate - curDt).TotalSeconds);
                    // The system clock changes only when the estimate differs from local time by
                    // two seconds or more, and the China Standard Time zone id is passed along
                    // with it.
                    if (span >= 2)
                    {
                        Log.Info($"当前系统时间与后台系统时间相差{span}秒，则使用后台系统时间：{curDt},自动转跨时区");
                        SystemUtil.SetSystemDateTime(curDt, "China Standard Time");
                    }
                });
            }
            catch { }

        }

        /// <summary>
        /// Returns false only when the service reports an allowed version below ver. No APPID, an
        /// empty ver, a failed request or any exception all let the update go ahead.
        /// </summary>
        private bool CheckVersion(string ver)
        {
            try
            {
                var data = new Dictionary<string, string>();
                var appid = BaseUtil.ini.GetValue("ESLSETTING", "APPID");
                if (string.IsNullOrEmpty(appid) || string.IsNullOrEmpty(ver))
                {
                    return true;
                }
                // id_masteruser is the APPID text before the first underscore, so abc_01 gives
                // abc. An APPID without an underscore makes Substring throw, and the catch turns
                // that into true.
                data.Add("id_masteruser", appid.Substring(0, appid.IndexOf('_')));
                data.Add("app_code", "1");
                data.Add("app_version", ver);
                // The sign covers only the three fields added before it, so any field added after
                // this line would go unsigned.
                data.Add("sign", SignUtil.SignRequest(data, Global.SignKey));
                var result = DoPost("http://esl.example" + ApiUrl.ClientVersionService_Query, data, false);
                if (result != null && result.Success)
                {
                    // An app_version that fails to parse becomes 0 and blocks the update for any
                    // positive ver.
                    var entity = JsonConvert.DeserializeAnonymousType(result.Data?.ToString() ?? "", new { app_version = "" });
                    long.TryParse(entity.app_version, out var ver1);
                    long.TryParse(ver, out var ver2);
                    Log.Info($"后台配置版本：{ver1}，服务器版本：{ver2}");
                    if (ver1 < ver2)
                    {
                        Log.Info($"后台限制升级");
                        return false;
                    }
                }
            }
            catch (Exception)
            {
            }

            return true;
        }
    }
}
