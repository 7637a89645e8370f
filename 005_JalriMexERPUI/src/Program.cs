/*
 * Starts the application. Unhandled UI-thread and AppDomain exceptions go to the log and a message
 * dialog. It then makes sure only one copy runs, shows the update form, and either logs in
 * automatically from a command-line argument or shows the login form. The main form runs only when
 * login ends with DialogResult.OK. All forms come from the AutoFac container.
 */
using JalriMex.ERP.Utility;
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using JalriMex.ERP.Model;

namespace JalriMex.ERP.UI
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // CatchException sends UI-thread exceptions to ThreadException instead of ending the
            // process; exceptions on other threads still reach UnhandledException.
            Application.SetUnhandledExceptionMode(UnhandledExceptionMode.CatchException);
            Application.ThreadException += (object o, ThreadExceptionEventArgs e) =>
            {
                ERP.Utility.Log.Info("ThreadException=>" + e.Exception.ToString());

                using (Messages frmMessages = new Messages(e.Exception.Message.ToString(), true, false, null, null, 1, ""))
                {
                    frmMessages.ShowDialog();
                }
            };
            AppDomain.CurrentDomain.UnhandledException += (object o, UnhandledExceptionEventArgs e) =>
            {
                ERP.Utility.Log.Info("UnhandledException=>" + e.ExceptionObject.ToString());

                using (Messages frmMessages = new Messages(e.ExceptionObject.ToString(), true, false, null, null, 1, ""))
                {
                    frmMessages.ShowDialog();
                }
            };
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Init(args);
            return;
        }
        private static void Init(string[] args)
        {
            // 是否单例模式运行
            {
                var currentProcess = Process.GetCurrentProcess();
                // Another process with the same name and the same executable path is brought to
                // the front and this start-up stops; same-named processes with a different path
                // are killed along the way.
                foreach (var process in Process.GetProcessesByName(currentProcess.ProcessName))
                {
                    if (process.Id == currentProcess.Id) continue;
                    if (currentProcess.MainModule.FileName == process.MainModule.FileName)
                    {
                        WINAPI.ShowWindowAsync(process.MainWindowHandle, 1);
                        WINAPI.SetForegroundWindow(process.MainWindowHandle);
                        return;
                    }
                    process?.Kill();
                }
            }

            // The update form always runs first, before either login path.
            using (var formUpgrade = AutoFac.Resolve<FrmUpdate>())
            {
                formUpgrade.ShowDialog();
            }

            if (args.Length != 0)
            {
                AutoLogin(args);
                return;
            }

            using (var formLogin = AutoFac.Resolve<FrmLogin>())
            {
                formLogin.BringToFront();
                if (formLogin.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
            }

            FrmMain formMain = AutoFac.Resolve<FrmMain>();
            Application.Run(formMain);
        }

        /// <summary>
        /// 自动登录
        /// </summary>
        /// <param name="args"></param>
        private static void AutoLogin(string[] args)
        {
            // args[0] must hold a serialized AutoLoginModel; only the first argument is read.
            var objPara = args[0].ToString().DeserializeObject<AutoLoginModel>();

            Log.Debug($"原始参数：{args[0]}");

            Log.Info($"自动登录参数信息：{objPara.Usercode}/{objPara.FrmName}");

            FrmMain frmMain;

            using (var frm = AutoFac.Resolve<FrmLogin>())
            {
                frm.WindowState = FormWindowState.Minimized;
                frm.Opacity = 0;
                // The login form stays invisible while AutoLoginHandle runs. A failure that
                // carries a message stops start-up; otherwise the form is shown as a dialog and
                // must return OK.
                var result = frm.AutoLoginHandle(objPara);
                Log.Info($"自动登录结果：{result.SerializeObject()}");
                if (!result.Success && result.Message.FirstOrDefault() != null)
                {
                    frm.Opacity = 100;
                    frm.WindowState = FormWindowState.Normal;
                    return;
                }

                if (frm.ShowDialog() != DialogResult.OK)
                {
                    frm.Opacity = 100;
                    frm.WindowState = FormWindowState.Normal;
                    return;
                }
            }

            frmMain = AutoFac.Resolve<FrmMain>();
            // When a form name was passed, the main form receives it in AutoOpenFrmList and is
            // kept topmost.
            if (!string.IsNullOrEmpty(objPara.FrmName))
            {
                frmMain.AutoOpenFrmList = new string[] { objPara.FrmName };
                frmMain.BringToFront();
                frmMain.TopMost = true;
            }
            Application.Run(frmMain);
        }
    }
}
