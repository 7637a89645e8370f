/*
 * Checks the update server for a newer build of the service and prepares the updater. It writes
 * update settings into the shared Setting.ini and posts the current version. It then compares
 * versions numerically, stores the server's download URL in the ini and can write the updater
 * executable from the given bytes. It returns true only when the server version is higher and the
 * updater executable exists on disk.
 */
using JalriMex.CcTool.IBLL;
using System.IO;
using JalriMex.CcTool.Utility;
using System.Collections.Generic;
using System.Linq;

namespace JalriMex.CcTool.BLL
{
    public class SvcUpdateBLL : BaseBLL, ISvcUpdateBLL
    {
        static IniUtil svcini = new IniUtil(DirUtil.SvcCacheDir + "Setting.ini");

        public bool Update(byte[] bytes)
        {
            var url = "http://update.example/esb.axd/upgrade";
            var soft = "JalriMex.EslService";
            var fileName = DirUtil.SvcDir + "JalriMex.EslService.exe";
            var key = "<ALLOW_KEY>";
            var id = "<APP_ID>";
            var appName = "本地价签服务";
            // These keys are written on every call, before the server check, so they stay set even
            // when the method returns false.
            svcini.SetValue("Update", "APPNAME", appName + "更新");
            svcini.SetValue("Update", "Url", url);
            svcini.SetValue("Update", "FileName", fileName);
            svcini.SetValue("Update", "ProductName", soft);
            svcini.SetValue("Update", "ServiceName", "JalriMexEslService");
            var version = svcini.GetValue("Update", "Version");
            svcini.SetValue("Update", "Version", version);
            var formData = new Dictionary<string, string>();
            // The obj value is a single-quoted object. Its Soft field is itself an escaped string
            // holding an array with the product name and current version.
            formData.Add("obj", "{AllowKey:'" + key + "',ID:'" + id + "',Soft:'[{bm_soft:\\'" + soft + "\\',version:\\'" + version + "\\'}]'}");
            var result = DoPost(url, formData, true);
            if (!result.Success)
            {
                return false;
            }

            // The response is read from the first message as an array of {url, version}. Only the
            // first element is used, and an empty array gives null data.
            var data = JsonConvert.DeserializeAnonymousType(result.Message.FirstOrDefault(), new[] { new { url = "", version = "" } }).FirstOrDefault();
            long currentVersion = 0;
            long serverVersion = 0;
            // When TryParse fails, the value is 0. A missing or non-numeric server version
            // therefore compares as 0 and ends the check. For example, a current version of 105
            // and a server version of 106 continues, while 106 against 106 stops here.
            long.TryParse(version, out currentVersion);
            long.TryParse(data?.version ?? "", out serverVersion);
            if (currentVersion >= serverVersion)
            {
                Log.Info("当前版本：" + currentVersion + "，服务器版本：" + serverVersion);
                return false;
            }

            svcini.SetValue("Update", "Download", data?.url);
            Log.Info("开始启动升级程序");
            var exe = DirUtil.SvcDir + @"cache\update\SvcUpdate.exe";
            if (bytes != null)
            {
                File.WriteAllBytes(exe, bytes);
            }

            if (!File.Exists(exe))
            {
                return false;
            }

            // True only means an update was found and the updater file is present. Nothing is
            // launched here.
            return true;
        }
    }
}
