/*
 * Forces a full garbage collection and waits for pending finalizers. Then, on NT-family Windows,
 * it calls SetProcessWorkingSetSize with -1 for both limits, which asks the system to trim the
 * process working set.
 */
using System;
using Diag = System.Diagnostics;
using RunInterop = System.Runtime.InteropServices;

namespace JalriMex.AI
{
    public class RecycleUtil
    {
        /// <summary>
        /// 强制释放电脑内存
        /// </summary>
        [RunInterop.DllImport("kernel32.dll", EntryPoint = "SetProcessWorkingSetSize", ExactSpelling = true, CharSet = RunInterop.CharSet.Ansi, SetLastError = true)]
        private static extern int SetProcessWorkingSetSize(IntPtr process, int minimumWorkingSetSize, int maximumWorkingSetSize);

        /// <summary>
        /// 清理内存
        /// </summary>
        public static void ClearMemory()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();

            // The Win32 call exists only on Windows, so other platforms stop after the collection.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                SetProcessWorkingSetSize(Diag.Process.GetCurrentProcess().Handle, -1, -1);
            }
        }
    }

}
