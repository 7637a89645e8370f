/*
 * Declares user32 functions that set a window's show state and bring it to the foreground,
 * together with the normal-show command value.
 */
using System;
using System.Runtime.InteropServices;

namespace JalriMex.CcTool.Utility
{
    public class WINAPI
    {
        public const int SW_SHOWNORMAL = 1;

        [DllImport("user32.dll")]
        public static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        [DllImport("user32.dll")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
    }
}
