/*
 * Machine-level helpers: relaunching the executable, pinging a host, reading a MAC address,
 * loading an embedded title font, and setting the system clock through the Win32 SetSystemTime
 * call. The font is cached in a static PrivateFontCollection. It is extracted from the embedded
 * SysFont zip into DirUtil.DllDir only when the font file is not already there. SetSystemTime
 * returns false when the process lacks the right to change the system time.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Text;
using System.IO;
using System.Management;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using JalriMex.CcTool.UI.Properties;

namespace JalriMex.CcTool.Utility
{
    public class SystemUtil
    {
        /// <summary>
        /// 重新启动系统
        /// </summary>
        /// <param name="sso"></param>
        public static void Restart(string sso = "sso")
        {
            Process p = new Process
            {
                StartInfo =
                {
                    FileName = Application.ExecutablePath,
                    WorkingDirectory = Application.StartupPath,
                    Arguments = sso //参数以空格分隔，如果某个参数为空，可以传入""
                }
            };

            // Starts a second instance with the given argument. The current process keeps running,
            // so closing it is left to the caller.
            p.Start();//重新启动程序

        }

        public static bool PingIp(string strIP)
        {
            bool reachable = false;
            try
            {
                Ping ping = new Ping();
                // Waits at most 1000 ms for a reply. An unresolvable host or any other exception
                // yields false instead of throwing.
                PingReply reply = ping.Send(strIP, 1000);

                if (reply.Status == IPStatus.Success)
                {
                    reachable = true;
                }
            }
            catch (Exception)
            {
                reachable = false;
            }

            return reachable;
        }
        
        public static string GetMacLocal()
        {
            string mac = null;
            try
            {
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();

                foreach (ManagementObject mo in moc)
                {
                    // The first IP-enabled adapter in WMI enumeration order wins, and its colons
                    // are swapped for hyphens. "unknown" is returned when no adapter qualifies or
                    // WMI fails.
                    if (Convert.ToBoolean(mo["IPEnabled"]) == true)
                    {
                        mac = mo["MacAddress"].ToString();
                        mac = mac.Replace(':', '-');
                        break;
                    }
                    mo.Dispose();
                }

                if(mac == null)
                {
                    return "unknown";
                }
                return mac;
            }
            catch(Exception)
            {
                return "unknown";
            }
        }

        private static PrivateFontCollection _pfc = new PrivateFontCollection();
        public static Font GetPrivateFont(int fontSize)
        {
            try
            {
                // An empty collection means the font has not been loaded. If AddFontFile throws,
                // the collection stays empty and the next call retries the extraction and load.
                if (_pfc.Families.Length == 0)
                {
                    string sysfont = DirUtil.DllDir + "庞门正道标题体.ttf";
                    if (!File.Exists(sysfont))
                    {
                        string sysfontDir = DirUtil.DllDir;
                        string sysfontzip = sysfontDir + "sysfont.zip";
                        File.WriteAllBytes(sysfontzip, Resources.SysFont);
                        if (File.Exists(sysfontzip))
                            ZipUtil.ExeAllDeComp(sysfontzip, sysfontDir, true, false);
                    }
                    _pfc.AddFontFile(sysfont);
                }

                if (_pfc.Families.Length > 0)
                {
                    return new Font(_pfc.Families[0], fontSize, FontStyle.Regular, GraphicsUnit.Pixel);
                }
            }
            catch { }
            // The fallback ignores fontSize and always returns a fixed family at 20 px bold.
            return new Font("微软雅黑", 20, FontStyle.Bold, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Field order and 16-bit sizes must match the Win32 SYSTEMTIME struct, since the struct is
        /// passed by reference to SetSystemTime. Milliseconds is left at 0.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        private struct SYSTEMTIME
        {
            public short Year;
            public short Month;
            public short DayOfWeek;
            public short Day;
            public short Hour;
            public short Minute;
            public short Second;
            public short Milliseconds;
        }

        [DllImport("kernel32.dll", SetLastError = true)]
        private static extern bool SetSystemTime(ref SYSTEMTIME st);

        public static bool SetSystemDateTime(DateTime dateTime, string timeZoneId = null)
        {
            if(!string.IsNullOrEmpty(timeZoneId))
            {
                TimeZoneInfo currentTimeZone = TimeZoneInfo.Local;
                // FindSystemTimeZoneById throws TimeZoneNotFoundException for an unknown id, and
                // that exception is not caught here.
                TimeZoneInfo targetTimeZone = TimeZoneInfo.FindSystemTimeZoneById(timeZoneId);

                dateTime = TimeZoneInfo.ConvertTime(dateTime, currentTimeZone, targetTimeZone);
            }

            // SetSystemTime expects UTC. ToUniversalTime treats a DateTime of Local or Unspecified
            // kind as local time.
            DateTime utcTime = dateTime.ToUniversalTime();

            SYSTEMTIME systemTime = new SYSTEMTIME
            {
                Year = (short)utcTime.Year,
                Month = (short)utcTime.Month,
                Day = (short)utcTime.Day,
                Hour = (short)utcTime.Hour,
                Minute = (short)utcTime.Minute,
                Second = (short)utcTime.Second,
                DayOfWeek = (short)utcTime.DayOfWeek
            };

            return SetSystemTime(ref systemTime);

        }

    }
}
