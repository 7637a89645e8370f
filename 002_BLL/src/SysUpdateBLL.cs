/*
 * Decides whether to upgrade and, if so, starts the external updater. ExecUpdate writes the update
 * settings to the shared ini and resolves the current version stamp. It then applies a chain of
 * gates: the back-office version parameter, a time zone adjustment, the server reply, a downloaded
 * executable and a 30-minute throttle. Any failed gate returns Success false, and passing them all
 * launches AuxiliaryToolUpdate.exe. ishand skips the parameter, download and throttle gates.
 */
using log4net;
using log4net.Core;
using Model;
using System;

using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Timers;
using System.Web.UI.WebControls;
using Utility;

namespace BLL
{
	/// <summary>
	/// 升级检查
	/// </summary>
	public class SysUpdateBLL : BaseBLL
	{
        public BaseResult ExecUpdate(byte[] bytes ,string version_code,bool ishand = false)
		{
            Log.Info("开始读取参数并写入配置");
            string baseurl = "http://update.example/esb.axd/upgrade";
            var exeName = Process.GetCurrentProcess().ProcessName;
			var exeFilePath = Process.GetCurrentProcess().MainModule.FileName;
			string AllowKey = "YOUR_ALLOW_KEY";
			string ID = "YOUR_APP_ID";
			var publicIni = new IniUtil(PublicUtil.SettingIni);
			// These Update keys are rewritten on every call, giving the updater the server
			// address, executable path, folder and process name.
			publicIni.SetValue("Update", "Url", baseurl);
			publicIni.SetValue("Update", "FileName", exeFilePath);
			publicIni.SetValue("Update", "BaseDirectory", AppDomain.CurrentDomain.BaseDirectory);
			publicIni.SetValue("Update", "ProductName", exeName);
			string version_Id = publicIni.GetValue("Update", "Version");
			// Only a version that did not come from the ini is time zone adjusted below.
			bool versionFromIni = !String.IsNullOrEmpty(version_Id);
            if (String.IsNullOrEmpty(version_Id))
            {
                version_Id = VersionUtil.LASTVERSION;
            }
            var ret = new BaseResult();
            try
            {
                //检查后台配置版本是否大于当前版本等到模块处理升级
                string dbversion = GetParamTerraceList("posnetsoftversion");
               
                // On automatic runs, a numeric posnetsoftversion that is not greater than the
                // current version ends the check. A missing or non-numeric value, or an error,
                // lets it continue.
                if (!ishand && long.TryParse(dbversion, out long ldbversion) && ldbversion <= long.Parse(version_Id))
                {
                    Log.Info("后台设置版本比当前版本低不需要升级." + dbversion + "<=" + version_Id);
                    ret.Success = false;
                    return ret;

				}
			}
			catch (Exception ex)
			{
                Log.Info("通过配置参数检查版本更新异常"+ex.Message);
			}
			
			try
			{
                //时区检测
                if (!versionFromIni && TimeZoneInfo.Local.Id !="China Standard Time")
                {
                    //版本号
                    DateTime dt = Convert.ToDateTime(version_Id.Substring(0, 4) + "-" + version_Id.Substring(4, 2) + "-" + version_Id.Substring(6, 2) +" "+ version_Id.Substring(8, 2) + ":00:00");
                    // Version stamps are yyyyMMddHH numbers, and the first ten digits were parsed
                    // as a local date and hour.
                    TimeZoneInfo timeZoneInfoNew = TimeZoneInfo.FindSystemTimeZoneById("China Standard Time");
                    // The stamp is read as local time and re-expressed in China Standard Time.
                    // Example: hour 08 on a UTC+0 machine becomes hour 16.
                    DateTime dtCn = TimeZoneInfo.ConvertTimeFromUtc(TimeZoneInfo.ConvertTimeToUtc(dt, TimeZoneInfo.Local), timeZoneInfoNew);
                    version_Id = dtCn.ToString("yyyyMMddHH");
                    Log.Info("时区不同,将版本日期转换成:" + version_Id);
				}
			}
			catch (Exception ex)
			{
                Log.Info("检查时区异常"+ex.Message);
			}
			// The possibly converted stamp is saved, so later calls read it from the ini and skip
			// the conversion.
			publicIni.SetValue("Update", "Version", version_Id);
			var p = new Dictionary<string, string>();
            p.Add("obj", "{AllowKey:'" + AllowKey + "',ID:'" + ID + "',Soft:'[{bm_soft:\\'" + exeName + "\\',version:\\'" + version_Id + "\\'}]'}");
			ApiLog.Info("请求报文：" + baseurl + " bm_soft:" + exeName + " version:" + version_Id);
			// Uses a ten-second timeout; an empty reply is reported as a timeout below.
			var json = HttpUtil.Post(baseurl, p, 10000, false);
			if (!string.IsNullOrEmpty(json))
			{
				ApiLog.Debug("返回报文："+json + "\r");
			}
			if (string.IsNullOrEmpty(json))
			{
				ret.Success = false;
				ret.Message.Add("请求超时，请稍后再试");
				return ret;
			}
			var isService = JsonConvert.DeserializeObject<ServiceResult>(json) ?? new ServiceResult();
			if (isService.State != ServiceState.Done)
			{
				ret.Success = false;
				return ret;
			}
			var sample = new
			{
				version = "",
				md5 = "",
				path = "",
                fname="",
                src="",
                Ptdsc="",
                Soft="",
			};
			// Brackets are stripped so a one-element array reply parses as a single object.
			var js = JsonConvert.DeserializeAnonymousType(isService.Message.ToString().Replace("[", "").Replace("]", ""), sample);
			// Only a strictly newer server version continues. Example: equal stamps stop, while a
			// server stamp one hour later goes on.
			if (Convert.ToInt64(version_Id) >= Convert.ToInt64(js.version))
			{
				Log.Info("当前版本：" + version_Id + "服务器版本：" + js.version);
				ret.Success = false;
				return ret;
            }
            // Automatic runs require the new executable to be present already under
            // Update\Download.
            if (!File.Exists(AppDomain.CurrentDomain.BaseDirectory + "Update\\Download\\" + exeName + ".exe") && !ishand)
            {
                ret.Success = false;
                return ret;
            }
            //检查最小更新时间
            var lastcheckupdatedatareset = publicIni.GetValue("Update", "autocheckupdatetime");
			// Automatic runs within 30 minutes of the last recorded start are refused.
			if (!ishand && !String.IsNullOrEmpty(lastcheckupdatedatareset) && DateTime.TryParse(lastcheckupdatedatareset, out DateTime laststartupdatedatareset1))
			{
				if (DateTime.Now.AddMinutes(-30) < laststartupdatedatareset1)
				{
					ret.Success = false;
					return ret;
				}
			}
            // The stamp is written before the updater is looked for, so a missing tool still
            // starts the 30-minute wait.
            publicIni.SetValue("Update", "autocheckupdatetime", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            Log.Info("开始启动升级服务");
			string auxiliaryToolUpdatePath = AppDomain.CurrentDomain.BaseDirectory + "Update\\AuxiliaryToolUpdate.exe";
			if (File.Exists(auxiliaryToolUpdatePath))
			{
				if (bytes!=null)
				{
					// Supplied bytes replace the updater executable before it starts.
					File.WriteAllBytes(auxiliaryToolUpdatePath, bytes);

				}
				Process.Start(auxiliaryToolUpdatePath);
				// Success means the updater process was launched, not that the upgrade finished.
				ret.Success = true;
				return ret;
			}
			else
			{
				ret.Success = false;
				return ret;
			}
		}
	}
}
