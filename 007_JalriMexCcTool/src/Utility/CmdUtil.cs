/*
 * Runs external processes without a window and logs what they print. Execute either starts a given
 * executable directly or feeds a command line to cmd.exe through standard input. In both cases
 * stderr lines are logged as they arrive, while stdout is read to the end and logged once. Run
 * launches aspnet_regiis.exe -i through cmd /c. Exceptions are logged, and Execute turns them into
 * a false result.
 */
using System;
using System.Diagnostics;

namespace JalriMex.CcTool.Utility
{
    public class CmdUtil
    {
        /// <summary>
        /// 执行CMD命令行
        /// </summary>
        /// <param name="cmd">命令</param>
        /// <param name="dir">工作目录</param>
        /// <returns>是否执行成功</returns>
        public static bool Execute(string cmd, string dir = null, string fileName = null)
        {
            try
            {
                // When fileName is given, cmd is not used at all: that executable starts with no
                // arguments in dir.
                if (!string.IsNullOrEmpty(fileName))
                {
                    ProcessStartInfo start = new ProcessStartInfo()
                    {
                        FileName = fileName,
                        WorkingDirectory = dir,
                        CreateNoWindow = true,
                        RedirectStandardError = true,
                        RedirectStandardOutput = true,
                        UseShellExecute = false
                    };
                    Process process = new Process { StartInfo = start };
                    process.ErrorDataReceived += (s, e) => { if (e.Data != null) Log.Info("执行CMD错误：" + e.Data); };
                    process.Start();
                    // Stderr is drained asynchronously while stdout is read synchronously below.
                    // This way neither pipe can fill up and stall the child while the other one is
                    // being read.
                    process.BeginErrorReadLine();
                    Log.Info("执行CMD返回：" + process.StandardOutput.ReadToEnd());
                    process.WaitForExit();
                    process.Close();
                    // True only means the process was started and waited on without an exception.
                    // The exit code is never checked.
                    return true;
                }

                Process process2 = new Process();
                process2.StartInfo.FileName = "cmd.exe";
                process2.StartInfo.UseShellExecute = false;
                process2.StartInfo.RedirectStandardInput = true;
                process2.StartInfo.RedirectStandardOutput = true;
                process2.StartInfo.RedirectStandardError = true;
                process2.StartInfo.CreateNoWindow = true;
                if (!string.IsNullOrEmpty(dir))
                {
                    process2.StartInfo.WorkingDirectory = dir;
                }
                process2.ErrorDataReceived += (s, e) => { if (e.Data != null) Log.Info("执行CMD错误：" + e.Data); };
                process2.Start();
                process2.BeginErrorReadLine();
                // Appending "&exit" makes cmd.exe quit after running the command. That closes
                // stdout, so ReadToEnd below can return instead of waiting on an idle shell.
                process2.StandardInput.WriteLine(cmd + "&exit");
                process2.StandardInput.AutoFlush = true;
                Log.Info("执行CMD返回：" + process2.StandardOutput.ReadToEnd());
                process2.WaitForExit();
                process2.Close();
                return true;
            }
            catch(Exception ex)
            {
                Log.Info("执行CMD=>Exception=>" + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 执行
        /// </summary>
        public static void Run()
        {
            try
            {
                //实列化Process类的新实例
                Process process = new Process();
                //获取或设置要启动的应用程序
                process.StartInfo.FileName = "cmd.exe";
                //设置为 false 直接使用 Process 启动进程，而不使用操作系统外壳程序来启动进程。
                //设置为 true 使用操作系统外壳程序来启动进程。
                process.StartInfo.UseShellExecute = false;
                //设置为 true 则将 Process 的输入读取为 StandardInput 流。
                process.StartInfo.RedirectStandardInput = true;
                //设置为 true 则将 Process 的输出写入 StandardOutput 流。
                process.StartInfo.RedirectStandardOutput = true;
                //设置为 true 则将应用程序的错误输出写入 StandardError 流。
                process.StartInfo.RedirectStandardError = true;
                //设置为 true 则不启动新窗口
                process.StartInfo.CreateNoWindow = true;
                //传递命令行参数 实际执行命令
                process.StartInfo.Arguments = "/c C:\\Windows\\Microsoft.NET\\Framework\\v4.0.30319\\aspnet_regiis.exe -i";

                //启动进程资源
                process.Start();
                //写入CMD输出
                process.StandardOutput.ReadToEnd();
                //将关联进程等待指定的毫秒数，以使相关进程退出。
                process.WaitForExit();
                //关闭运行的关联过程并退出
                process.Close();
            }
            catch (Exception ex)
            {
                // Failures, such as aspnet_regiis.exe not being at the fixed framework path, are
                // only logged. Run has no return value to signal them.
                Log.Info("执行CMD=>Exception=>" + ex.Message);
            }
        }
    }
}
