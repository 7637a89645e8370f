using JalriMex.ERP.IBLL;
using JalriMex.ERP.Utility;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace JalriMex.ERP.BLL
{
    /// <summary>
    /// 程序升级
    /// </summary>
    public class SysUpdateBLL : BaseBLL, ISysUpdateBLL
    {
        /// <summary>
        /// 向升级服务（ini [Update] Url）查询版本；服务器版本较新时写出升级程序并返回 true。
        /// 未配置升级地址或查询失败时返回 false。
        /// </summary>
        public bool ExecUpdate(byte[] bytes)
        {
            var url = ini.GetValue("Update", "Url");
            if (string.IsNullOrEmpty(url))
            {
                Log.Info("未配置升级地址，跳过升级检查");
                return false;
            }
            var moduleName = System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName;
            var version = ini.GetValue("Update", "Version");
            if (string.IsNullOrEmpty(version))
            {
                version = VersionUtil.upversion;
            }
            ini.SetValue("Update", "APPNAME", "启航POS管理后台更新");
            ini.SetValue("Update", "FileName", moduleName);
            ini.SetValue("Update", "Version", version);
            var data = new Dictionary<string, string>{
                { "obj", "{Soft:'[{bm_soft:\\'2\\',version:\\'" + version + "\\'}]'}" }
            };
            var result = DoPost(url, data, false);
            if (!result.Success)
            {
                return false;
            }
            var entity = JsonConvert.DeserializeAnonymousType(result.Message.FirstOrDefault(), new[] { new { url = "", version = "" } })?.FirstOrDefault();
            long.TryParse(version, out var ver1);
            long.TryParse(entity?.version ?? "", out var ver2);
            if (ver1 >= ver2)
            {
                Log.Info($"当前版本：{ver1}，服务器版本：{ver2}");
                return false;
            }
            ini.SetValue("Update", "DOWNLOAD", entity?.url);
            Log.Info("开始启动升级程序");
            if (bytes != null && bytes.Length > 0)
                File.WriteAllBytes(Global.AuxiliaryToolUpdate, bytes);
            return File.Exists(Global.AuxiliaryToolUpdate);
        }
    }
}
