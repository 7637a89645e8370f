/*
 * Windows environment probes. GetMAC asks WMI for network adapter configurations and returns the
 * first IP-enabled adapter's MAC address with hyphens, or "unknown". GetFramework scans the local
 * .NET Framework setup registry keys for the greatest Version string and reports whether it is
 * above 4.5.
 */
using System;
using System.Management;
using System.Management.Instrumentation;
using System.Web;
using Microsoft.Win32;
using System.Diagnostics.Contracts;

namespace JalriMex.EDI.Utility
{
    /// <summary>
    /// 系统相关操作
    /// </summary>
    public class SystemUtil
    {
        /// <summary>
        /// 获取操作系统网卡Mac地址
        /// </summary>
        /// <returns></returns>
        public static string GetMAC()
        {
            string MAC = null;
            try
            {
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                foreach (ManagementObject mo in mc.GetInstances())
                {
                    // Adapters are taken in WMI order and the first IP-enabled one wins; its
                    // colon-separated address is rewritten with hyphens.
                    if (Convert.ToBoolean(mo["IPEnabled"]))      //判断ip地址是否可用
                    {
                        MAC = mo["MacAddress"].ToString();
                        MAC = MAC.Replace(':', '-');
                        break;
                    }
                    mo.Dispose();
                }

                if (MAC == null)
                {
                    return "unknown";
                }

                return MAC;
            }
            catch (Exception)
            {
                // A WMI failure is reported the same way as finding no enabled adapter.
                return "unknown";
            }
        }

        /// <summary>
        /// 供外部获取.NET Framework版本，
        /// 安装程序使用，请不要引用其他类库，防止出现上下文处理问题
        /// </summary>
        /// <returns></returns>
        public static bool GetFramework()
        {
            string max = "4.5";
            String max2 = "0";

            // An empty machine name makes OpenRemoteBaseKey open the local machine's registry.
            using (RegistryKey ndpKey = RegistryKey.OpenRemoteBaseKey(
                            RegistryHive.LocalMachine, "").OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\"))
            {
                foreach (string versionKeyName in ndpKey.GetSubKeyNames())
                {
                    if (versionKeyName.StartsWith("v"))
                    {
                        RegistryKey currentKey = ndpKey.OpenSubKey(versionKeyName);
                        string name = (string)currentKey.GetValue("Version", "");
                        if (string.Compare(name, max2) > 0)
                        {
                            max2 = name;
                        }
                        // A version key without its own Version value keeps the value in its
                        // subkeys, which are scanned instead.
                        if (name == "")
                        {
                            foreach (string subKeyName in currentKey.GetSubKeyNames())
                            {
                                RegistryKey childKey = currentKey.OpenSubKey(subKeyName);
                                name = (string)childKey.GetValue("Version", "");
                                if (string.Compare(name, max2) > 0)
                                {
                                    max2 = name;
                                }
                            }
                        }
                    }
                }
            }
            // Versions are compared as strings, not numerically. "4.8.04084" and "4.5.51209" are
            // both greater than "4.5" and give true, while "4.0.30319" gives false.
            if (string.Compare(max2, max) <= 0)
            {
                return false;
            }

            return true;
        }
    }
}
