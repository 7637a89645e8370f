/*
 * Sends text, with a position and a colour, to an overlay device through the native djosd library,
 * using the address, port and code from the local settings table. StartQjq starts the socket
 * layer, connects and sets the display to 16 lines, and Send then writes text while the static
 * connection flag is set. When a write fails or no connection exists, Send hands off to ReConnect,
 * whose background loop retries every five seconds until a test write succeeds. The static flags
 * IsConnect and IsTryConnect, shared by all instances, decide whether Send writes, starts a
 * reconnect or drops the text.
 */
using Model;
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;
using System.Threading.Tasks;

namespace BLL
{
    public class DjqHelper : BaseBLL
    {
        private static string _IsStart;
        private static string _ip;
        private static uint _port = 1;
        private static string __id_lszd;
        static bool IsConnect = false;
        static bool IsTryConnect = false;
        private static readonly object _tryConnectLock = new object();
        /// <summary>
        /// Read once from djq_enable and cached. A missing key counts as "0", which makes StartQjq,
        /// Send and ReConnect do nothing.
        /// </summary>
        public static string IsStart { get { if (_IsStart == null) { _IsStart = new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "djq_enable")?.value ?? "0"; } return _IsStart; } set { _IsStart = value; } }
        /// <summary>
        /// These getters test the _IsStart field, not the property. While it is "1", ip, port and
        /// _id_lszd are reloaded from the local table on every access; otherwise the first loaded
        /// value is kept.
        /// </summary>
        public static string ip { get { if (_ip == null || _IsStart == "1") { _ip = new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "djq_ip")?.value ?? "0"; } return _ip; } set { _ip = value; } }
        /// <summary>
        /// 1 serves as the not-loaded marker, so a configured port of 1 is reloaded on each read. A
        /// missing or empty djq_port gives 0, and other non-numeric text makes uint.Parse throw.
        /// </summary>
        public static uint port { get { if (_port == 1 || _IsStart == "1") { var li = new Ts_LocalBLL().Get(); _port = li.FirstOrDefault(a => a.bm == "djq_port")?.value == null ? 0 : li.FirstOrDefault(a => a.bm == "djq_port")?.value == "" ? 0 : uint.Parse(li.FirstOrDefault(a => a.bm == "djq_port")?.value); } return _port; } set { _port = value; } }
        public static string _id_lszd { get { if (__id_lszd == null || _IsStart == "1") { __id_lszd = new Ts_LocalBLL().Get().FirstOrDefault(a => a.bm == "id_lszd")?.value ?? "0"; } return __id_lszd; } set { __id_lszd = value; } }

        /// <summary>
        /// Every write uses white; see ParseRGB for the packed number.
        /// </summary>
        private ushort ucolor = ParseRGB(Color.White);
        #region provider

        [DllImport("djosd.dll")]
        public static extern int Socket_WSAStartup();
        [DllImport("djosd.dll")]
        public static extern int initWfSDK(string szcIP, uint uiPort);
        [DllImport("djosd.dll")]
        public static extern int WFOSD_setOsdDisplayLineNum(uint uiLineNum);
        [DllImport("djosd.dll")]
        public static extern int WFOSD_set(string szcIP, uint uiPort, string szcOsd, int iOsdLen, int iX, int iY, ushort iColor, string szcCode);
        [DllImport("djosd.dll")]
        public static extern int WFOSD_clear(string szcIP, uint uiPort, string szcCode);
        [DllImport("djosd.dll")]
        public static extern int exitWfSDK();

        #endregion


        /// <summary>
        /// Puts green in the high byte and red in the low byte. The blue shift lands above 16 bits
        /// and is cut off by the ushort cast, so white (255,255,255) gives 0xFFFF = 65535.
        /// </summary>
        public static ushort ParseRGB(Color color)
        {
            ushort ucolor;
            ucolor = (ushort)((color.B << 16) | (ushort)(color.G << 8) | color.R);
            return ucolor;
        }

        public int StartQjq(bool istry = false)
        {
            // Returns 0 without touching the device when disabled.
            if (IsStart != "1") return 0;

            // Failures of socket start-up and connection are only logged. The return value and the
            // connection flag depend only on the line-count call below, where 1 means success.
            if (Socket_WSAStartup() != 1)
            {
                Log.Info("叠加器 socket 库绑定失败");
            }
            //连接
            if (initWfSDK(ip, port) != 1)
            {
                Log.Info("叠加器 初始化失败");
            }
            //设置一下总共显示行数
            int a = WFOSD_setOsdDisplayLineNum(16);  //不同硬件版本设置显示有差异，可以设置16行
            if (a != 1)
            {
                Log.Info("叠加器 设置显示行数失败");
            }
            // A trial start from ReConnect leaves IsConnect alone, so there only the loop's test
            // write marks the device as connected.
            if (a == 1 && !istry) IsConnect = true;

            return a;

        }
        public int Send(string szcOsd, int iOsdLen, int iX = 0, int iY = 0)
        {
            try
            {
                // Writes only when enabled, connected and with no reconnect loop running. Any
                // result other than 1 marks the link down and starts reconnecting, and the
                // device's code is still returned.
                if (IsStart == "1" && IsConnect && !IsTryConnect)
                {
                    int i = WFOSD_set(ip, port, szcOsd, iOsdLen, iX, iY, ucolor, _id_lszd);

                    if (i != 1)
                    {
                        IsConnect = false;
                        ReConnect();
                    }
                    return i;
                }
                else if (IsStart == "1" && !IsConnect && !IsTryConnect)
                {
                    // Enabled but not connected: start the background loop and report 0 without
                    // sending.
                    ReConnect();
                    return 0;
                }
                else
                {
                    // Disabled, or a reconnect is already under way: the text is dropped.
                    return 0;
                }
            }
            catch (Exception ex)
            {
                // -1 marks an exception, apart from the device codes returned above.
                Log.Info("叠加器发送数据异常 Send: " + ex.Message);
                return -1;
            }
        }

        private void ReConnect()
        {
            // Runs on a thread-pool task so Send returns at once; the first checks skip the work
            // when disabled or already connected.
            Task.Run(() =>
            {
                try
                {
                    if (IsStart != "1") return;
                    if (IsConnect == true) return;
                    // IsTryConnect is checked and set under a lock, so only one task starts the loop.
                    bool startLoop;
                    lock (_tryConnectLock)
                    {
                        startLoop = !IsTryConnect;
                        if (startLoop) IsTryConnect = true;
                    }
                    if (startLoop)
                    {
                        Log.Info("叠加器尝试重连");
                        // The loop ends only when a test write returns 1. It then marks the link
                        // connected before freeing the retry flag, so Send resumes writing.
                        while (true)
                        {
                            try
                            {
                                if (!IsConnect)
                                {
                                    Log.Info("叠加器 重连 初始化");
                                    StartQjq(true);
                                    int i = WFOSD_set(ip, port, @"", 1, 0, 0, ucolor, "");//此值是叠加器内部设定，根据规则设定
                                    if (i == 1)
                                    {
                                        IsConnect = true;
                                        IsTryConnect = false;
                                        break;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                Log.Error(ex);
                            }
                            // Waits five seconds between attempts, including after an exception.
                            Thread.Sleep(5000);
                        }
                    }

                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }

            });


        }
        /// <summary>
        /// Clears the display for the configured code. Unlike Send, it does not check the enable
        /// flag or the connection state.
        /// </summary>
        public static int clear()
        {
            return WFOSD_clear(ip, port, _id_lszd);
        }
    }
}
