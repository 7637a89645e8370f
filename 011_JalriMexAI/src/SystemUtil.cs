/*
 * Reads the local network identity. GetIPLocal resolves this machine's host name through DNS and
 * returns the first IPv4 address. GetMacAddress walks the network interfaces for the first
 * Ethernet adapter whose registry PnpInstanceID starts with PCI and formats its physical address
 * as hyphen-separated pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;
using System.Net.NetworkInformation;

namespace JalriMex.AI
{
    public class SystemUtil
    {
        //获得IP地址
        public static string GetIPLocal()
        {
            // With no network, this fixed message is returned instead of an address.
            if (!NetworkInterface.GetIsNetworkAvailable())
                return "No Network Available";
            IPHostEntry ipHostEntry = Dns.GetHostEntry(Dns.GetHostName());
            // If DNS lists no IPv4 address, FirstOrDefault gives null and ToString throws.
            return ipHostEntry.AddressList.FirstOrDefault(ip => ip.AddressFamily == AddressFamily.InterNetwork).ToString();
        }

        /// <summary>
        /// 得到 Mac 地址
        /// </summary>
        /// <returns></returns>
        public static string GetMacAddress()
        {
            string macAddress = null;
            try
            {
                foreach (NetworkInterface item in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // The enum name is compared, so only interfaces typed exactly Ethernet
                    // qualify, and wireless and other types are skipped.
                    if (item.NetworkInterfaceType.ToString().Equals("Ethernet"))
                    {
                        // The interface Id names the subkey under the fixed class key, and its
                        // Connection subkey holds the PnpInstanceID read below.
                        string RegistryLocation = "SYSTEM\\CurrentControlSet\\Control\\Network\\{4D36E972-E325-11CE-BFC1-08002BE10318}\\" + item.Id + "\\Connection";
                        RegistryKey myRegistryKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(RegistryLocation, false);
                        if (myRegistryKey != null)
                        {
                            string PnpInstanceID = myRegistryKey.GetValue("PnpInstanceID", "").ToString();
                            int mediaSubType = Convert.ToInt32(myRegistryKey.GetValue("MediaSubType", 0));
                            // Only an ID whose first three characters are PCI is accepted, and the
                            // first such adapter ends the search.
                            if (PnpInstanceID.Length > 3 && PnpInstanceID.Substring(0, 3) == "PCI")
                            {
                                macAddress = item.GetPhysicalAddress().ToString();

                                char[] array = macAddress.ToCharArray();

                                string mac = string.Empty;

                                for (int i = 0; i < array.Length; i++)
                                {
                                    // A hyphen goes before each even-indexed character:
                                    // "001A2B3C4D5E" becomes "-00-1A-2B-3C-4D-5E". Removing the
                                    // leading hyphen then gives "00-1A-2B-3C-4D-5E".
                                    if (i % 2 == 0)
                                    {
                                        mac = mac + "-" + array[i].ToString();
                                    }
                                    else
                                        mac = mac + array[i].ToString();
                                }

                                // An empty physical address leaves mac empty, and this check keeps
                                // Remove from being called on it.
                                if (mac.Length > 0)
                                {
                                    mac = mac.Remove(0, 1);
                                }

                                macAddress = mac;

                                break;
                            }
                        }
                    }
                }

            }
            catch (Exception)
            {
                // Any registry or interface error gives null, the same result as finding no
                // matching adapter.
                macAddress = null;
            }

            return macAddress;
        }
    }
}
