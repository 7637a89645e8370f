/*
 * Launches a program or document through the Win32 ShellExecute call with the open verb, no
 * arguments, the given working directory and show command 1 (normal window). Execute returns
 * ShellExecute's raw result, where values above 32 mean success.
 */
using System;
using System.Text;

namespace JalriMex.EDI.Utility
{
    /// <summary>
    /// Shell操作工具
    /// </summary>
    public class ShellUtil
    {
        /// <summary>
        /// 执行程序
        /// </summary>
        /// <param name="name">进程名</param>
        /// <param name="dir">文件路径</param>
        /// <returns></returns>
        public static int Execute(string name, string dir)
        {
            return ShellExecute(IntPtr.Zero, new StringBuilder("Open"), new StringBuilder(name), new StringBuilder(""), new StringBuilder(dir), 1);
        }

        [System.Runtime.InteropServices.DllImport("shell32.dll")]
        private static extern int ShellExecute(
                    IntPtr hwnd,//父窗口句柄
                    StringBuilder lpszOp,//操作
                    StringBuilder lpszFile,//执行的程序
                    StringBuilder lpszParams,//命令行参数
                    StringBuilder lpszDir,//默认目录
                    int FsShowCmd//窗口打开方式
                );
    }
}
