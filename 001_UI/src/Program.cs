/*
 * Starts the Windows Forms client: it guards against duplicate copies with a per-user named mutex
 * and by killing same-named processes, installs exception handlers, then runs a chain of modal
 * steps before showing the main window. Settings come from one INI file read through IniUtil. A
 * debug path logs in straight from saved credentials and opens the main window at once. Otherwise
 * the normal path checks the SSO address, updates, store registration and server-side reset, then
 * runs the database update, login and petty-cash steps. Cancelling the SSO, registration or login
 * dialog ends Main without a main window.
 */
using BLL;
using IBLL;
using log4net;
using log4net.Config;
using Model;
using System;
using System.Windows.Forms;
using Utility;
using System.IO;
using System.Diagnostics;
using System.Configuration;
using System.Linq;

namespace UI
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主窗口。
        /// </summary>
        private static FrmMain _MainForm;
        /// <summary>
        /// Lets PublishOnMainThread pass HandleException, with its exception argument, to
        /// Control.Invoke.
        /// </summary>
        private delegate void ExceptionDelegate(Exception x);

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {

            XmlConfigurator.Configure();
            bool createNew;
            // The mutex name is the per-user app-data path with backslashes swapped for
            // underscores, so each Windows user gets a separate name; createNew is false when
            // another holder already owns it.
            var mutex = new System.Threading.Mutex(true, Application.UserAppDataPath.Replace("\\", "_"), out createNew);
            IniUtil ini = new IniUtil(PublicUtil.SettingIni);
            // An ischeckrun value of "0" disables the single-copy check, so a second copy goes on
            // and the loop below then kills the first copy in this session.
            string isCheckRun = ini.GetValue("Remember", "ischeckrun");

            if (!createNew && isCheckRun != "0")
            {
                if (!createNew)
                {
                    System.Windows.Forms.MessageBox.Show("程序已打开,如果任务栏没有找到,请按Ctrl+Alt+Delete键,进入任务管理器,找到yposnet.exe并且结束进程");
                    Application.Exit();
                    return;
                }
            }

            try
            {
                //处理未捕获的异常
                Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
                //处理UI线程异常
                Application.ThreadException += Application_ThreadException;
                //处理非UI线程异常
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

                // When the mutex check is bypassed or passes, any other process with the same name
                // in this user's session is killed here, so only this copy keeps running there;
                // copies in other users' sessions are left alone.
                System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
                foreach (var process in System.Diagnostics.Process.GetProcessesByName(currentProcess.ProcessName))
                {
                    //Ignore the current process
                    if (process.Id != currentProcess.Id && process.SessionId == currentProcess.SessionId)
                    {
                        process.Kill();
                    }
                }
                // Forces TLS 1.2 for later HTTP calls made through ServicePointManager-based
                // clients.
                System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
            }
            catch (Exception ex)
            {
                // A failure while installing handlers, killing processes or setting TLS is only
                // logged, and startup continues.
                Log.Info(ex.Message);
            }


            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);

            string debug = ini.GetValue("Remember", "Debug");
            // && binds tighter than ||, so any non-empty argument list or Debug=1 alone selects
            // the debug login.
            if (args != null && args.Length != 0 || debug == "1")
            {
                Log.Info("调试模式打开主程序\r\n");
                // Remember/Key is read as "user|password"; with fewer than two parts the debug
                // login is skipped and the normal startup runs.
                string[] keys = ini.GetValue("Remember", "Key").Split('|');
                if (keys != null && keys.Length > 1)
                {
                    string userName = keys[0];
                    // The first three characters of the stored password are dropped before
                    // MD5Decrypt is applied.
                    string pwd = EncryptUtil.MD5Decrypt(keys[1].Remove(0, 3));
                    AuthenMgrBLL authenMgrBLL = new AuthenMgrBLL();
                    BaseResult rslt = authenMgrBLL.VerifyUser(new Tb_User() { username = userName, password = pwd }, false);
                    if (rslt.Success)
                    {
                        // When verification fails, control falls through to the normal startup
                        // below instead of exiting.
                        new DbUpdateBLL().Update();
                        _MainForm = new FrmMain();
                        // Application.Run blocks until the main window closes; after it returns,
                        // Main ends here.
                        Application.Run(_MainForm);
                        // Keeps the mutex reachable until the main window has closed, so it is not
                        // collected and released while the app runs.
                        GC.KeepAlive(mutex);
                        return;
                    }

                }
            }

            //隐式登陆
            string jb_login = ini.GetValue("Remember", "jb_login");

            // jb_login=1 skips the SSO, update, registration and reset checks for this launch
            // only, because the else branch writes it back to "0".
            if (jb_login != "1")
            {
                IniUtil inSso = new IniUtil(PublicUtil.SettingIni);
                string sSsoUrl = inSso.GetValue("config", "SSOUrl");
                // With no SSO address configured, the default is written into the exe config,
                // except for the "obrovel" process name, which asks the user for an address;
                // either way the app restarts so the new setting is loaded.
                if ((PublicUtil.SSOUrl == ""))
                {
                    if (Process.GetCurrentProcess().ProcessName != "obrovel")
                    {
                        Configuration configuration = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                        configuration.AppSettings.Settings.Remove("SSOUrl");
                        configuration.AppSettings.Settings.Add("SSOUrl", "http://app.sso.example");
                        configuration.Save();
                    }
                    else
                    {
                        using (UI.FrmInsertAdderss frmInsertAdderss = new FrmInsertAdderss(sSsoUrl))
                        {
                            if (frmInsertAdderss.ShowDialog() != DialogResult.OK)
                            {
                                return;
                            }
                        }

                    }
                    SystemUtil.Restart();
                }

                Log.Info("系统当前版本：V" + VersionUtil.VERSION + (FoodDemoUtil.IS_DEMO_LOGIN ? "演示版" : ""));
                Log.Info("开始系统初始化");
                LangBLL langBLL = new LangBLL();
                langBLL.Create();


                Log.Info("开始检查更新");
                string version = ini.GetValue("Update", "Version");
                var ne = VersionUtil.LASTVERSION;
                // Records the latest version into Update/Version whenever the stored value
                // differs.
                if (version != ne)
                {
                    ini.SetValue("Update", "Version", ne);
                }
                DateTime fTime;
                string time = new IniUtil(PublicUtil.SettingIni).GetValue("Update", "FailTime");
                // If FailTime is missing or unparsable, fTime stays DateTime.MinValue, so the gap
                // is huge and the update form is shown.
                DateTime.TryParse(time, out fTime);

                // Formatting to whole seconds and parsing back drops the fractional part of the
                // current time.
                DateTime timeD = Convert.ToDateTime(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

                TimeSpan timeC = timeD.Subtract(fTime);
                // Example: FailTime 10:00 and now 10:05 gives 5 minutes, so the form is skipped;
                // at 10:11 the gap is 11 minutes and the form is shown.
                if (timeC.TotalMinutes > 10)
                {
                    FrmUpdate frmUpdate = new FrmUpdate(false);
                    frmUpdate.ShowDialog();
                }


                Log.Info("开始验证门店是否注册");
                AuthenMgrBLL authenMgrBLL = new AuthenMgrBLL();
                BaseResult result = authenMgrBLL.IsVerifyStores("", false);
                // A demo login always goes through the registration form, even when the store
                // check succeeded.
                if (FoodDemoUtil.IS_DEMO_LOGIN || !result.Success)
                {
                    // The check's first message is shown only when it is neither null nor empty.
                    if (!String.IsNullOrEmpty(result.Message.FirstOrDefault()))
                    {
                        Log.Info(result.Message.FirstOrDefault());
                        using (Utility.Messages message = new Utility.Messages(result.Message.FirstOrDefault()))
                        {
                            message.ShowDialog();
                        }
                    }
                    using (FrmRegister frmRegister = new FrmRegister())
                    {
                        if (frmRegister.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                // Success here means the server data was cleared. The client then reinitializes,
                // restarting on success, and Main ends either way.
                result = authenMgrBLL.NeedInit();
                if (result.Success)
                {
                    using (Utility.Messages message = new Utility.Messages("后台已数据总清，需重新初始化数据"))
                    {
                        message.ShowDialog();
                    }
                    Log.Info("后台数据总清");
                    result = authenMgrBLL.InitData();
                    if (result.Success)
                    {
                        SystemUtil.Restart();
                    }
                    return;
                }

            }
            else
            {
                // Resets the flag so the next launch runs the full checks again.
                ini.SetValue("Remember", "jb_login", "0");

            }

            // FrmUpdateDB receives true on the normal path and false when the checks were skipped.
            new FrmUpdateDB(jb_login != "1").ShowDialog();

            // Holds the petty-cash amount; it stays 0 for a demo login or when petty cash is not
            // needed.
            decimal dBYj = 0;
            BLL.Td_Ls_Jb_1BLL lsJbBLL = new BLL.Td_Ls_Jb_1BLL();

            if (!FoodDemoUtil.IS_DEMO_LOGIN)
            {
                FrmLogin frmLogin = new FrmLogin();

                if (frmLogin.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                Log.Info("是否启用备用金");
                if (lsJbBLL.IsNeed())
                {
                    using (FrmPettycash frm = new FrmPettycash())
                    {
                        // The form reports the entered amount through TransfEvent before it
                        // closes; the handler copies it into dBYj.
                        frm.TransfEvent += (res) =>
                        {
                            dBYj = res;
                            Log.Info(string.Format("用户输入备用金{0}", dBYj));
                        };
                        frm.ShowDialog();
                    }
                }
            }
            Log.Info("已交班则添加交班数据");
            // Called on every path that reaches here, including demo logins, with 0 when no amount
            // was entered.
            lsJbBLL.Add(dBYj);
            #region 清理历史日志
            string deletelogday = ini.GetValue("Remember", "deletelogday");
            // Log retention: 20 days, 60 for the "obrovel" process name; a positive integer in
            // Remember/deletelogday overrides both.
            int savelogday = 20;
            if (Process.GetCurrentProcess().ProcessName == "obrovel")
            {
                savelogday = 60;
            }
            // A positive integer overrides the default. "30" keeps 30 days, while "0", "-5" or
            // "abc" keep the default.
            if (!string.IsNullOrEmpty(deletelogday) && int.TryParse(deletelogday, out int day) && day > 0)
            {
                savelogday = day;
            }
            Log.Info(string.Format("开始清理{0}天之前的日志", savelogday));
            // Cutoff in UTC, matched against CreationTimeUtc. With 20 days, a log created 21 days
            // ago is deleted and one created 19 days ago is kept.
            DateTime dateTime = DateTime.UtcNow.AddDays(-savelogday);
            foreach (string item in System.IO.Directory.GetFiles(System.AppDomain.CurrentDomain.BaseDirectory, "Log\\*.*"))
            {
                FileInfo f = new FileInfo(item);
                if (f.CreationTimeUtc < dateTime)
                {
                    try
                    {
                        f.Delete();
                    }
                    catch (Exception ex)
                    {
                        // A file that cannot be deleted is logged and skipped, and the loop goes
                        // on with the rest.
                        Log.Error(ex);
                    }
                }
            }
            Log.Info("清理历史日志完成");
            #endregion

            Log.Info("系统初始化完成");

            _MainForm = new FrmMain();
            // Blocks until the main window closes; Main then ends.
            Application.Run(_MainForm);
            GC.KeepAlive(mutex);
        }

        private static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            // The as-cast yields null when the thrown object is not an Exception; concatenation
            // then logs only the prefix.
            Exception ex = e.ExceptionObject as Exception;

            Log.Error("UnhandledException：" + ex);
        }

        private static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Log.Error("ThreadException：" + e.Exception);
            // With CatchException mode set, UI-thread exceptions land here instead of ending the
            // app. Messages containing the memory text or "OutOfMemoryException" are logged a
            // second time and trigger a forced full collection.
            if (e.Exception.Message.Contains("内存") || e.Exception.Message.Contains("OutOfMemoryException"))
            {
                Log.Error("ThreadException：" + e.Exception);
                GC.Collect();
            }
        }

        private static void PublishOnMainThread(Exception exception)
        {
            try
            {
                // When the condition holds, Invoke runs HandleException on the form's thread and
                // blocks until it returns; otherwise it runs on the calling thread.
                if (_MainForm.InvokeRequired || _MainForm.IsHandleCreated)
                {
                    _MainForm.Invoke(new ExceptionDelegate(HandleException), exception);
                }
                else
                {
                    HandleException(exception);
                }
            }
            catch (Exception ex)
            {
                // A failure while marshalling or handling is logged with its stack trace and shown
                // in a plain message box.
                Log.Error("PublishOnMainThread：" + ex.Message + ex.StackTrace);
                new Utility.Messages(ex.Message).ShowDialog();
            }

        }

        private static void HandleException(Exception exception)
        {

            // In a non-interactive session nothing is shown and the app keeps running.
            if (SystemInformation.UserInteractive)
            {
                using (Utility.Messages message = new Utility.Messages(exception.Message, false, false, "忽略错误", "退出程序"))
                {
                    // OK means the user chose to ignore the error; any other result falls through
                    // to exiting.
                    if (message.ShowDialog() == DialogResult.OK)
                    {
                        return;
                    }
                }
                Application.Exit();
                // Environment.Exit ends the process at once with code 0, even if Application.Exit
                // leaves message loops running.
                Environment.Exit(0);
            }
        }
        /// <summary>
        /// The single "SYSLOG" logger that all methods here write to; its appenders come from the
        /// log4net configuration loaded at the start of Main.
        /// </summary>
        private static ILog Log = LogManager.GetLogger("SYSLOG");
        /// <summary>
        /// Returns the first other process that has the same process name and whose main module has
        /// the same file path as this one, or null when there is none.
        /// </summary>
        private static Process RunningInstance()
        {
            Process current = Process.GetCurrentProcess();
            foreach (Process process in Process.GetProcessesByName(current.ProcessName))
            {
                //Ignore the current process
                if (process.Id != current.Id)
                {
                    //Make sure that the process is running from the exe file.
                    if (process.MainModule.FileName == current.MainModule.FileName)
                    {
                        //Return the other process instance.
                        return process;
                    }
                }
            }
            //No other instance was found, return null.
            return null;
        }
    }
}
