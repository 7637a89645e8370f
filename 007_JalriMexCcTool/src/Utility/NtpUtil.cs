/*
 * Asks an NTP server for the current time over UDP and converts the transmit timestamp in the
 * reply to a UTC DateTime.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace JalriMex.CcTool.Utility
{
    public class NtpUtil
    {
        /// <summary>
        /// 向 NTP 服务器取 UTC 时间
        /// </summary>
        public static DateTime GetUtcTime(string ntpServer)
        {
            byte[] data = new byte[48];
            // 0x1B sets leap indicator 0, version 3 and client mode in the first header byte.
            data[0] = 0x1B;
            var address = Dns.GetHostEntry(ntpServer).AddressList[0];
            using (var socket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp))
            {
                // Receive throws a SocketException if no reply arrives within 3 seconds.
                socket.ReceiveTimeout = 3000;
                socket.Connect(new IPEndPoint(address, 123));
                socket.Send(data);
                socket.Receive(data);
            }
            ulong intPart = (ulong)data[40] << 24 | (ulong)data[41] << 16 | (ulong)data[42] << 8 | data[43];
            ulong fractPart = (ulong)data[44] << 24 | (ulong)data[45] << 16 | (ulong)data[46] << 8 | data[47];
            // The result is seconds since 1900 plus the 32-bit fraction scaled to milliseconds; a
            // fraction of 0x80000000 adds 500 ms.
            ulong milliseconds = intPart * 1000 + fractPart * 1000 / 0x100000000L;
            return new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddMilliseconds(milliseconds);
        }
    }
}
