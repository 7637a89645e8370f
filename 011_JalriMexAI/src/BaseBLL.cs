/*
 * Gives business-logic classes a cached account, signed JSON POSTs to a single-sign-on server,
 * stop and restart control of the local Apache2.4 Windows service, and a MySQL data-access object.
 * The account is loaded from a JSON file on first read and kept for the object's lifetime. POSTs
 * return an empty result instead of null, and every request or failure is logged. The service
 * methods block the calling thread while they poll, and report progress through an optional
 * BackgroundWorker.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceProcess;
using JalriMex.AI;
using Newtonsoft.Json;

namespace JalriMex.AI
{
    public class BaseBLL : BaseUtil, IBaseBLL
    {
        /// <summary>
        /// Stays null until the first read of user.
        /// </summary>
        private AccountModel _user;

        public IBaseDAL DAL { get; set; }

        public AccountModel user
        {
            get
            {
                // The file is read at most once per instance once it has loaded. If the file is
                // missing, an empty AccountModel is cached, so a file written later is not picked
                // up by this instance.
                if (_user == null)
                {
                    if (!File.Exists(Global.AccountFileName))
                    {
                        _user = new AccountModel();
                        return _user;
                    }
                    string json = TextUtil.ReadToFile(Global.AccountFileName, System.Text.Encoding.UTF8);
                    _user = JsonConvert.DeserializeObject<AccountModel>(json);
                }
                return _user;
            }
        }

        protected ServiceResult DoPost(string url, Dictionary<string, string> parameters)
        {
            // Callers never need a null check. A failed or empty response becomes a fresh
            // ServiceResult.
            return WebPost<ServiceResult>(url, parameters) ?? new ServiceResult();
        }

        protected ServiceResult DoPost(string url, Dictionary<string, string> parameters, bool sign)
        {
            return WebPost<ServiceResult>(url, parameters, sign) ?? new ServiceResult();
        }

        private T WebPost<T>(string url, Dictionary<string, string> parameters, bool sign = true, int outtime = 30000)
        {
            try
            {
                // A relative path such as "/api/x" is prefixed with Global.SSOUrl. Any URL that
                // contains "http" is used unchanged.
                if (!url.Contains("http")) url = Global.SSOUrl + url;
                if (sign)
                {
                    // The signature is computed before the "sign" key is added, so it covers only
                    // the caller's own parameters. The caller's dictionary is modified. If it
                    // already holds "sign", Add throws, and the exception handler below returns
                    // default.
                    string sign_str = SignUtil.SignRequest(parameters, Global.sign_key);
                    parameters.Add("sign", sign_str);
                }
                Log.Info("请求报文：" + url + "?" + HttpUtil.BuildQuery(parameters));
                string text = HttpUtil.Post(url, parameters, outtime);
                Log.Info("返回报文：" + text);
                if (text == null) { return default(T); }
                // A response that does not parse as T throws here and ends up as default(T)
                // through the handler.
                T obj = JsonConvert.DeserializeObject<T>(text);
                return obj;

            }
            catch (System.Exception ex)
            {
                // Every exception is swallowed and only its message is logged, so callers see just
                // default(T).
                Log.Info("WebPost=>Exception=>" + ex.Message);
            }
            return default(T);
        }

        public BaseResult ResetService(System.ComponentModel.BackgroundWorker bw = null, bool run = true)
        {
            BaseResult br = new BaseResult { Success = true };
            bw?.ReportProgress(10, "正在重启服务，请稍等...");
            string name = "Apache2.4";
            // Matching is on the exact service name. A missing service ends the reset with Success
            // false.
            ServiceController service = ServiceController.GetServices().FirstOrDefault(t => t.ServiceName == name);
            if (service == null)
            {
                br.Success = false;
                br.Message.Add(name + "服务不存在");
                Log.Info(br.Message.FirstOrDefault());
                return br;
            }

            if (service.Status.Equals(ServiceControllerStatus.Running))
            {
                Log.Info("开始停止服务");
                service.Stop();
                service.Refresh();
            }

            // The loop polls up to 10 times, 5 seconds apart, so it waits about 50 seconds at
            // most. The service is fetched again each time so that its status is current.
            for (int i = 0; i < 10; i++)
            {
                Log.Info("正在等待服务停止");
                System.Threading.Thread.Sleep(5000);
                service = ServiceController.GetServices().FirstOrDefault(t => t.ServiceName == name);
                if (service.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    break;
                }
            }
            // If the service is still not Stopped after the polling, the reset fails without
            // trying a start.
            if (!service.Status.Equals(ServiceControllerStatus.Stopped))
            {
                br.Success = false;
                br.Message.Add("服务未停止");
                Log.Info(br.Message.FirstOrDefault());
                return br;
            }

            Log.Info("启动服务");
            //启动
            if (service.Status.Equals(ServiceControllerStatus.Stopped) || service.Status.Equals(ServiceControllerStatus.StopPending))
            {
                service.Start();
                service.Refresh();
                // When run is true, a blank 100x100 bitmap is sent to recognition on a background
                // task. The task is not awaited, so its outcome does not affect the Success value
                // returned here.
                if (run)
                {
                    Log.Info("检查服务状态");
                    { //安装成功通知进程，检查服务是否正常，并直接使用人脸识别功能，免去工作人员配置
                        System.Drawing.Bitmap img = new System.Drawing.Bitmap(100, 100);
                        byte[] image = StreamUtil.BitmapByte(img);
                        System.Threading.Tasks.Task.Run(() => { new AIBLL().Recognize("Temp.jpg", image, 0, true); });
                    }
                }


            }
            // The method reports completion after a further 1-second pause, without checking that
            // the service actually reached Running.
            bw?.ReportProgress(100, "服务重启完成");
            System.Threading.Thread.Sleep(1000);
            br.Message.Add("服务重启完成");
            return br;
        }

        public BaseResult StopService(System.ComponentModel.BackgroundWorker bw = null)
        {
            BaseResult br = new BaseResult { Success = true };
            string name = "Apache2.4";
            ServiceController service = ServiceController.GetServices().FirstOrDefault(t => t.ServiceName == name);
            if (service == null)
            {
                br.Success = false;
                br.Message.Add("未找到服务");
                Log.Info(br.Message.FirstOrDefault());
                return br;
            }
            Log.Info("开始停止服务");
            if (service.Status.Equals(ServiceControllerStatus.Running))
            {
                bw?.ReportProgress(10, "正在停止服务，请稍等...");
                service.Stop();
                service.Refresh();
            }
            Log.Info("服务停止，开始等待5秒");
            // The loop polls up to 20 times, 5 seconds apart, about 100 seconds in all. The logged
            // attempt counter starts at 0.
            for (int i = 0; i < 20; i++)
            {
                System.Threading.Thread.Sleep(5000);
                service = ServiceController.GetServices().FirstOrDefault(t => t.ServiceName == name);
                if (service.Status.Equals(ServiceControllerStatus.Stopped))
                {
                    break;
                }
                Log.Info(string.Format("第{0}次等待服务停止", i));
            }
            // Success stays true only if the last poll saw Stopped.
            if (!service.Status.Equals(ServiceControllerStatus.Stopped))
            {
                br.Success = false;
                br.Message.Add("服务未停止");
                Log.Info(br.Message.FirstOrDefault());
                return br;
            }
            bw?.ReportProgress(100, "服务停止成功");
            System.Threading.Thread.Sleep(200);
            br.Message.Add("服务停止成功");
            return br;
        }

        /// <summary>
        /// Returns null when the connection fails or throws, so callers must check for null.
        /// </summary>
        protected MySQLDAL GetMySQLDAL(string ip = null)
        {
            string host = "127.0.0.1";
            if (!string.IsNullOrEmpty(ip))
            {
                host = ip;
            }
            else
            {
                string db_host = CacheUtil.GetCache("ai_host").ToString();
                if (!db_host.Equals("")) host = db_host.Split(new char[]{':'}).FirstOrDefault();
            }

            string database = "ailenz_3";
            // The link is encrypted whenever the server offers SSL; public key retrieval stays for a
            // server without it, where the password travels RSA-encrypted instead.
            string conn = $"server={host};User Id=user_a;password=YOUR_DB_PASSWORD;Database={database};sslmode=Preferred;allowPublicKeyRetrieval=true;"; //新版数据库连接
            try
            {
                MySQLDAL mysql = new MySQLDAL(conn);
                // Construction may succeed while Connection reports false. Both that case and an
                // exception return null.
                if (!mysql.Connection)
                {
                    Log.Info("连接MySQL失败");
                    return null;
                }
                return mysql;
            }
            catch (System.Exception ex)
            {
                Log.Info("GetMySQLDAL=>Exception=>" + ex.Message);
            }
            return null;
        }
    }
}
