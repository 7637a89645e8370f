/*
 * Returns the OriginalFilename version field of the running executable with ".exe" removed, and
 * falls back to a fixed name whenever that lookup throws.
 */
using System;
using System.Diagnostics;

namespace JalriMex.CcTool.Utility
{
    public class PNameUtil
    {
        public static string GetPName()
        {
            try
            {
                //获取应用程序值，取名称
                return FileVersionInfo.GetVersionInfo(Process.GetCurrentProcess().MainModule.FileName).OriginalFilename.Replace(".exe", "");
            }
            catch
            { }

            return "JalriMex.CcTool.BSJ";
        }
    }
}
