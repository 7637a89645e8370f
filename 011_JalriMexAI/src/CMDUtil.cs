/*
 * Runs a shell command or a program, waits for it to exit, and returns true unless an exception is
 * thrown; the exit code is never checked. With no fileName, cmd.exe receives the command on
 * standard input. With fileName and show, the program starts with default settings and its output
 * is not captured. With fileName and no show, it runs without a window and its standard output is
 * logged.
 */
using System;
using System.Diagnostics;

namespace JalriMex.AI
{
    public class CMDUtil : BaseUtil
    {
        public static bool Execute(string cmd, string dir = null, string fileName = null, bool show = false)
        {
            bool result;

            try
            {
                if (string.IsNullOrEmpty(fileName))
                {
                    var process = new Process();
                    process.StartInfo.FileName = "cmd.exe";
                    process.StartInfo.UseShellExecute = false; //不使用系统外壳程序启动
                    process.StartInfo.RedirectStandardInput = true; //重定向标准输入
                    process.StartInfo.RedirectStandardOutput = true; //重定向标准输出
                    process.StartInfo.RedirectStandardError = true;
                    process.StartInfo.CreateNoWindow = false; //若为真，则不创建窗口
                    if (!string.IsNullOrEmpty(dir))
                    {
                        process.StartInfo.WorkingDirectory = dir;
                    }
                    process.Start();
                    // Starts asynchronous reading of standard error so that pipe is drained; no
                    // handler is attached, so the text is discarded.
                    process.BeginErrorReadLine();
                    // Appending &exit makes cmd.exe quit after the command, which lets ReadToEnd
                    // below return.
                    process.StandardInput.WriteLine(cmd + "&exit");
                    process.StandardInput.AutoFlush = true;
                    //获取cmd窗口的输出信息
                    Log.Info("执行CMD返回：" + process.StandardOutput.ReadToEnd());
                    // Waiting only after ReadToEnd matters, because waiting first could stall if
                    // the child filled its output pipe.
                    process.WaitForExit(); //等待程序执行完退出进程
                    process.Close();
                    result = true;
                }
                else
                {
                    if (show)
                    {
                        Process p1 = new Process();
                        p1.StartInfo.FileName = fileName;
                        p1.StartInfo.WorkingDirectory = dir;

                        p1.Start();
                        p1.WaitForExit();
                        result = true;
                    }
                    else
                    {
                        var info = new ProcessStartInfo();
                        info.FileName = fileName;
                        info.WorkingDirectory = dir;
                        // show is always false in this branch, so no window is created.
                        info.CreateNoWindow = !show;      // 不创建窗口
                        info.RedirectStandardError = true;   // 重定向错误输出
                        info.RedirectStandardOutput = true;  // 重定向标准输出
                        info.UseShellExecute = false;  // 不使用系统外壳程序启动
                        Process P = new Process();
                        P.StartInfo = info;
                        P.Start();
                        P.BeginErrorReadLine();
                        Log.Info("执行CMD返回：" + P.StandardOutput.ReadToEnd());
                        P.WaitForExit();
                        P.Close();
                        result = true;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing program or a bad working directory, is logged
                // and reported as false.
                Log.Info("执行CMD=>Exception=>" + ex.Message);
                result = false;
            }

            return result;
        }
    }
}
