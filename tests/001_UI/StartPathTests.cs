/*
 * Runs the POS's first-start path against a StandInServer process. The constructor starts the
 * server on a free port with a fresh store database. It then builds a POS directory with copied
 * empty databases and a config that points at that port, and creates an AppDomain rooted there.
 * The test calls PosSide inside that domain to register, update the database, log in and open the
 * main form, in that order. Dispose kills the server and removes the temporary files.
 */
using System;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using BLL;
using UI;
using Xunit;

namespace Tests.Pos
{
    /// <summary>
    /// POS 首次启动的路径(Program.Main 的顺序): 门店未注册 → 注册窗体以后台账号登记门店与终端 → 数据库升级 →
    /// 收银员登录(错误密码显示登录自己的提示,正确密码经初始化下载后通过) → 主窗体打开销售界面.
    /// POS 运行在自己的目录里(独立 AppDomain, 空的 Data\*.db 副本, 配置的 SSOUrl 指向本测试启动的替身服务器).
    /// </summary>
    public class StartPathTests : IDisposable
    {
        readonly Process server;
        /// <summary>
        /// Server database file, unique to each instance, so runs never share data.
        /// </summary>
        readonly string store = Path.Combine(Path.GetTempPath(), "pos-store-" + Guid.NewGuid().ToString("N") + ".db");
        readonly string posDir = Path.Combine(Path.GetTempPath(), "pos-" + Guid.NewGuid().ToString("N"));
        readonly AppDomain domain;

        public StartPathTests()
        {
            int port = FreePort();
            server = Process.Start(new ProcessStartInfo("mono", "\"" + ServerExe() + "\" " + port + " --db \"" + store + "\"") { UseShellExecute = false, RedirectStandardOutput = true });
            // Standard output is redirected and read asynchronously with an empty handler, so the
            // server never stalls on a full pipe.
            server.OutputDataReceived += (s, e) => { };
            server.BeginOutputReadLine();
            try
            {
                // A constructor that throws leaves no instance to Dispose, so the server is killed
                // here before the exception is rethrown.
                WaitForPort(port);
            }
            catch
            {
                server.Kill();
                throw;
            }
            // POS 目录: bin 链到本程序集的目录, Data 为建库脚本生成的空库副本, 配置取 yposnet.exe.config 并指向替身服务器
            string bin = AppDomain.CurrentDomain.BaseDirectory;
            Directory.CreateDirectory(Path.Combine(posDir, "Data", "Temp"));
            // symlink returns 0 on success; bin points at this assembly's directory, so the POS
            // loads the same binaries.
            Assert.Equal(0, symlink(bin, Path.Combine(posDir, "bin")));
            foreach (var db in new[] { "yposmain.db", "yposbill.db", "poslite.db", Path.Combine("Temp", "poslite.db") })
                File.Copy(Path.Combine(bin, "Data", db), Path.Combine(posDir, "Data", db));
            string config = File.ReadAllText(Path.Combine(bin, "yposnet.exe.config"));
            // Guards the Replace below; without the default address in the config, the POS would
            // go on pointing at port 18080 with no error.
            Assert.Contains("http://127.0.0.1:18080", config);
            File.WriteAllText(Path.Combine(posDir, "yposnet.exe.config"), config.Replace("http://127.0.0.1:18080", "http://127.0.0.1:" + port));
            // PrivateBinPath "bin" makes the domain load assemblies through the link, and its
            // configuration comes from the rewritten file.
            domain = AppDomain.CreateDomain("pos", null, new AppDomainSetup
            {
                ApplicationBase = posDir + Path.DirectorySeparatorChar,
                PrivateBinPath = "bin",
                ConfigurationFile = Path.Combine(posDir, "yposnet.exe.config")
            });
        }

        [Fact]
        public void FirstStartRegistersLogsInAndOpensTheSaleScreen()
        {
            // PosSide is a MarshalByRefObject, so this returns a proxy and every call on it runs
            // inside the POS domain.
            var pos = (PosSide)domain.CreateInstanceAndUnwrap(typeof(PosSide).Assembly.FullName, typeof(PosSide).FullName);
            Assert.False(pos.Registered());
            Assert.Equal("OK", pos.Register("admin", "admin123"));
            Assert.True(pos.Registered());
            // 终端已在服务器登记, 本地记下其 id
            Assert.Equal(1L, Scalar(store, "select count(*) from ts_lszd where id = @p0", Scalar(Path.Combine(posDir, "Data", "yposmain.db"), "select value from ts_local where bm = 'id_lszd'")));
            pos.UpdateDatabase();
            // A wrong password must return the login form's own message, which mentions the
            // password.
            Assert.Contains("密码", pos.Login("1001", "9999"));
            Assert.Equal("OK", pos.Login("1001", "1111"));
            Assert.Equal("FrmLs", pos.OpenMain());
        }

        /// <summary>POS 一侧: 与 Program.Main 相同地创建并操作各窗体</summary>
        public class PosSide : MarshalByRefObject
        {
            /// <summary>
            /// The store counts as registered when IsVerifyStores succeeds.
            /// </summary>
            public bool Registered() => new AuthenMgrBLL().IsVerifyStores("", false).Success;

            /// <summary>在注册窗体输入后台账号与密码并注册: 成功返回 "OK", 否则返回窗体上的提示</summary>
            public string Register(string username, string password)
            {
                using (var frm = new FrmRegister())
                {
                    frm.Show();
                    Field<TextBox>(frm, "txtUser").Text = username;
                    Field<TextBox>(frm, "txtPwd").Text = password;
                    // The tip text from before the click is the baseline for spotting a new
                    // message.
                    string tip = Field<Label>(frm, "lblTip").Text;
                    Click(frm, "btnRegister_Click");
                    // && binds tighter than ||, so the wait ends on OK, or once the tip has
                    // changed and the register button is enabled.
                    Pump(() => frm.DialogResult == DialogResult.OK || Field<Label>(frm, "lblTip").Text != tip && Field<Control>(frm, "btnRegister").Enabled);
                    return frm.DialogResult == DialogResult.OK ? "OK" : Field<Label>(frm, "lblTip").Text;
                }
            }

            public void UpdateDatabase()
            {
                // ShowDialog blocks until the update form closes itself.
                using (var frm = new FrmUpdateDB(true))
                    frm.ShowDialog();
            }

            /// <summary>在登录窗体登录: 成功返回 "OK", 否则返回登录窗体弹出的提示框的文字(提示框以登录窗体或盖住它的遮罩为所有者; 初始化时的等待框没有所有者)</summary>
            public string Login(string username, string password)
            {
                string shown = null;
                using (var frm = new FrmLogin())
                using (var watch = new System.Windows.Forms.Timer { Interval = 100 })
                {
                    watch.Tick += (s, e) =>
                    {
                        // Only a box owned by the login form, or by a form that the login form
                        // owns, is taken.
                        var box = Application.OpenForms.OfType<Utility.Messages>().FirstOrDefault(m => m.Visible && (m.Owner == frm || m.Owner?.Owner == frm));
                        if (box != null)
                        {
                            shown = string.Join(" ", box.Controls.OfType<Label>().Select(l => l.Text));
                            box.Close();
                        }
                    };
                    frm.Show();
                    Field<TextBox>(frm, "txtUser").Text = username;
                    Field<TextBox>(frm, "txtPwd").Text = password;
                    // The watch starts only after both fields are filled, just before the click.
                    watch.Start();
                    Click(frm, "Login_Click");
                    Pump(() => frm.DialogResult == DialogResult.OK || shown != null);
                    return frm.DialogResult == DialogResult.OK ? "OK" : shown;
                }
            }

            /// <summary>打开主窗体, 返回其主体中显示的界面名</summary>
            public string OpenMain()
            {
                new Td_Ls_Jb_1BLL().Add(0);
                using (var main = new FrmMain())
                {
                    main.Show();
                    // The wait ends once the main body holds a control; that control's Name, e.g.
                    // FrmLs, is the result.
                    Pump(() => main.mainBody.Controls.Count > 0);
                    return main.mainBody.Controls[0].Name;
                }
            }

            /// <summary>
            /// as T gives null for a field of another type; a missing field throws.
            /// </summary>
            static T Field<T>(object o, string name) where T : class =>
                o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o) as T;

            /// <summary>
            /// Calls a non-public handler with a null sender and empty arguments.
            /// </summary>
            static void Click(object o, string handler) =>
                o.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(o, new object[] { null, EventArgs.Empty });

            static void Pump(Func<bool> done)
            {
                // Up to 120 seconds, four times the limit used by the UI tests.
                var until = DateTime.Now.AddSeconds(120);
                while (!done())
                {
                    Assert.True(DateTime.Now < until, "timed out");
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            }
        }

        public void Dispose()
        {
            // the POS domain stays loaded: its background tasks (FrmMain's hourly restart check) keep Mono's unload waiting
            if (!server.HasExited) server.Kill();
            server.Dispose();
            // Releases the pooled SQLite connections that Scalar opened before the store file is
            // deleted.
            SQLiteConnection.ClearAllPools();
            File.Delete(store);
            // The bin link is removed before the recursive delete, so the delete cannot reach this
            // assembly's own directory through it; if unlink fails, the POS directory is left in
            // place.
            if (unlink(Path.Combine(posDir, "bin")) == 0)
                try { Directory.Delete(posDir, true); }
                catch (IOException) { } // the POS's background tasks may still be writing their logs there
        }

        static object Scalar(string db, string sql, object p0 = null)
        {
            using (var conn = new SQLiteConnection("Data Source=" + db))
            using (var cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                cmd.Parameters.AddWithValue("@p0", p0);
                return cmd.ExecuteScalar();
            }
        }

        static string ServerExe()
        {
            // Walks up from the base directory, checking each ancestor for the built server under
            // stubs/Server/bin/Debug.
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string exe = Path.Combine(dir.FullName, "stubs", "Server", "bin", "Debug", "StandInServer.exe");
                if (File.Exists(exe)) return exe;
            }
            throw new FileNotFoundException("StandInServer.exe (stubs/Server) is not built");
        }

        static int FreePort()
        {
            // Port 0 lets the system pick a free port, which is read back before the listener
            // stops.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        void WaitForPort(int port)
        {
            // Up to 300 tries 100 ms apart, about 30 seconds in all; each refused connection
            // checks that the server is still running, so a crash fails the test at once.
            for (int i = 0; i < 300; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port)) return;
                }
                catch (SocketException)
                {
                    Assert.False(server.HasExited, "StandInServer exited");
                    Thread.Sleep(100);
                }
            }
            throw new TimeoutException("StandInServer did not start");
        }

        /// <summary>
        /// symlink and unlink come from libc, so this setup only works where libc exists.
        /// </summary>
        [DllImport("libc")]
        static extern int symlink(string target, string linkpath);

        [DllImport("libc")]
        static extern int unlink(string pathname);
    }
}
