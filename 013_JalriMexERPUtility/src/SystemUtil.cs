using System;
using System.Linq;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace JalriMex.ERP.Utility
{
    public class SystemUtil
    {
        /// <summary>
        /// 获得本机IP地址（第一个IPv4地址）
        /// </summary>
        public static string GetIPLocal()
        {
            if (!NetworkInterface.GetIsNetworkAvailable())
                return "No Network Available";
            IPHostEntry ipHostEntry = Dns.GetHostEntry(Dns.GetHostName());
            return ipHostEntry.AddressList.FirstOrDefault(ip => ip.AddressFamily == AddressFamily.InterNetwork)?.ToString() ?? IPAddress.Loopback.ToString();
        }

        /// <summary>
        /// 获得本机MAC地址（第一个启用的非回环网卡，形如 AA-BB-CC-DD-EE-FF），取不到时返回 unknown
        /// </summary>
        public static string GetMacLocal()
        {
            try
            {
                var nic = NetworkInterface.GetAllNetworkInterfaces()
                    .FirstOrDefault(n => n.OperationalStatus == OperationalStatus.Up
                        && n.NetworkInterfaceType != NetworkInterfaceType.Loopback
                        && n.GetPhysicalAddress().GetAddressBytes().Length == 6);
                if (nic == null)
                {
                    return "unknown";
                }
                return string.Join("-", nic.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
            }
            catch (Exception)
            {
                return "unknown";
            }
        }

        /// <summary>
        /// 获得操作系统版本
        /// </summary>
        public static string GetOSVersion()
        {
            return Environment.OSVersion.VersionString;
        }
    }
}
