/*
 * Builds a machine fingerprint from three labelled lines: processor ID, baseboard serial and one
 * MAC address. The text is MD5-hashed into 32 hex characters and split into dash-separated groups
 * of four. The result is cached in a static field for the process. A source that fails or returns
 * nothing contributes an empty string instead of throwing, so the fingerprint changes if a source
 * becomes readable later. The cache has no lock, so concurrent first calls may each compute it.
 */
using System;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.Text;

namespace Utility
{
    /// <summary>
    /// 机器唯一码：由处理器、主板和网卡信息计算，格式如 XXXX-XXXX-XXXX-XXXX
    /// </summary>
    public class FingerPrintHelper
    {
        private static string _fingerPrint = string.Empty;

        /// <summary>
        /// 本机唯一码（计算一次后缓存）
        /// </summary>
        public static string Value()
        {
            // Empty means "not computed yet". A formatted 32-character hash is never empty, so the
            // calculation runs once per process.
            if (string.IsNullOrEmpty(_fingerPrint))
            {
                string source = "CPU >> " + Wmi("Win32_Processor", "ProcessorId")
                    + "\nBASE >> " + Wmi("Win32_BaseBoard", "SerialNumber")
                    + "\nMAC >> " + MacAddress();
                _fingerPrint = Format(Hash(source));
            }
            return _fingerPrint;
        }

        /// <summary>
        /// 读取 WMI 类的第一个非空属性值，取不到时为空串
        /// </summary>
        private static string Wmi(string wmiClass, string property)
        {
            try
            {
                using (ManagementClass mc = new ManagementClass(wmiClass))
                using (ManagementObjectCollection moc = mc.GetInstances())
                {
                    foreach (ManagementBaseObject mo in moc)
                    {
                        // The null-conditional turns a missing property into null, which is
                        // skipped. The first instance with a non-empty value wins, in the order
                        // WMI returns them.
                        string value = mo[property]?.ToString();
                        if (!string.IsNullOrEmpty(value))
                        {
                            return value.Trim();
                        }
                    }
                }
            }
            catch (Exception)
            {
                //取不到时不计入
            }
            return string.Empty;
        }

        /// <summary>
        /// 物理网卡地址（按地址排序后取第一个）
        /// </summary>
        private static string MacAddress()
        {
            try
            {
                // Loopback adapters and all-zero addresses are excluded, since Trim('0') of
                // "000000000000" is empty. Sorting makes the chosen address independent of adapter
                // enumeration order. Operational status is not checked, so disabled adapters still
                // count.
                return NetworkInterface.GetAllNetworkInterfaces()
                    .Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    .Select(n => n.GetPhysicalAddress().ToString())
                    .Where(m => !string.IsNullOrEmpty(m) && m.Trim('0').Length > 0)
                    .OrderBy(m => m)
                    .FirstOrDefault() ?? string.Empty;
            }
            catch (Exception)
            {
                return string.Empty;
            }
        }

        private static string Hash(string s)
        {
            using (MD5 md5 = MD5.Create())
            {
                byte[] bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(s));
                // 16 hash bytes become 32 uppercase hex characters once the dashes are removed.
                return BitConverter.ToString(bytes).Replace("-", "");
            }
        }

        /// <summary>
        /// 每 4 位加一个“-”
        /// </summary>
        private static string Format(string s)
        {
            StringBuilder sb = new StringBuilder();
            // A 32-character hash gives 8 groups with 7 dashes, 39 characters in all. Math.Min
            // keeps a short tail, so "ABCDEFGHIJ" becomes "ABCD-EFGH-IJ".
            for (int i = 0; i < s.Length; i += 4)
            {
                if (sb.Length > 0)
                    sb.Append('-');
                sb.Append(s.Substring(i, Math.Min(4, s.Length - i)));
            }
            return sb.ToString();
        }
    }
}
