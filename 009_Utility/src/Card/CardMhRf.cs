/*
 * Drives a contactless card reader through the native mwrf32.dll library. The icdev handle is
 * shared by every method: link opens it, and close_link releases it and resets it to -1. A session
 * runs link, then rf_card to select a card, then checkpassword for the sector holding the target
 * block, then readcard, writecard or their hex forms, and finally close_link. Methods return 0 on
 * success and otherwise -1 or the library's status code, with a text message in msg.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace Utility.Card
{
    /// <summary>
    /// 明华 RF 读写器（mwrf32.dll），M1 卡默认密钥 FFFFFFFFFFFF
    /// </summary>
    public class CardMhRf : ICard
    {
        [DllImport("mwrf32.dll", EntryPoint = "rf_init")]
        private static extern int rf_init(short port, int baud);

        [DllImport("mwrf32.dll", EntryPoint = "rf_exit")]
        private static extern short rf_exit(int icdev);

        [DllImport("mwrf32.dll", EntryPoint = "rf_card")]
        private static extern short rf_card(int icdev, byte mode, out uint snr);

        [DllImport("mwrf32.dll", EntryPoint = "rf_load_key")]
        private static extern short rf_load_key(int icdev, byte mode, byte secnr, byte[] key);

        [DllImport("mwrf32.dll", EntryPoint = "rf_authentication")]
        private static extern short rf_authentication(int icdev, byte mode, byte secnr);

        [DllImport("mwrf32.dll", EntryPoint = "rf_read")]
        private static extern short rf_read(int icdev, byte adr, byte[] data);

        [DllImport("mwrf32.dll", EntryPoint = "rf_write")]
        private static extern short rf_write(int icdev, byte adr, byte[] data);

        [DllImport("mwrf32.dll", EntryPoint = "rf_read_hex")]
        private static extern short rf_read_hex(int icdev, byte adr, StringBuilder data);

        [DllImport("mwrf32.dll", EntryPoint = "rf_write_hex")]
        private static extern short rf_write_hex(int icdev, byte adr, string data);

        [DllImport("mwrf32.dll", EntryPoint = "rf_beep")]
        private static extern short rf_beep(int icdev, short msec);

        /// <summary>
        /// 设备句柄，小于 0 为未连接
        /// </summary>
        private int icdev = -1;

        /// <summary>
        /// 默认密钥
        /// </summary>
        private static readonly byte[] DefaultKey = { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };

        /// <summary>
        /// 连接（islink 为 true）或断开读写器，成功返回 0
        /// </summary>
        public int link(bool islink, short port, int baud, ref string msg)
        {
            // Disconnecting always reports success, even when no reader was open.
            if (!islink)
            {
                close_link();
                msg = "读卡器已断开";
                return 0;
            }
            // When already connected, returns 0 without reopening and leaves msg untouched.
            if (icdev >= 0)
            {
                return 0;
            }
            // A negative handle signals failure and also keeps icdev marked as not connected.
            icdev = rf_init(port, baud);
            if (icdev < 0)
            {
                msg = "读卡器连接失败";
                return -1;
            }
            msg = "读卡器连接成功";
            return 0;
        }

        public void close_link()
        {
            if (icdev >= 0)
            {
                rf_exit(icdev);
                // Resetting to -1 makes every later call see the reader as disconnected until link
                // runs again.
                icdev = -1;
            }
        }

        /// <summary>
        /// 寻卡，成功返回 0 并给出卡号（十进制）
        /// </summary>
        public int rf_card(byte CardMode, ref string carno, ref string msg)
        {
            if (icdev < 0)
            {
                msg = "读卡器未连接";
                return -1;
            }
            // Calls the native rf_card declaration; the public method shares its name but takes
            // different parameters.
            short st = rf_card(icdev, CardMode, out uint snr);
            if (st != 0)
            {
                msg = "寻卡失败";
                // Returns the library's nonzero status unchanged and leaves carno as it was.
                return st;
            }
            // The serial number is written in decimal, so serial 0x01020304 appears as 16909060.
            carno = snr.ToString();
            msg = "寻卡成功";
            return 0;
        }

        /// <summary>
        /// 装载默认密钥并验证扇区，失败返回负数
        /// </summary>
        public int checkpassword(byte sector)
        {
            if (icdev < 0)
            {
                return -1;
            }
            // Loads the key for this sector and then authenticates; either failure returns -1.
            if (rf_load_key(icdev, 0, sector, DefaultKey) != 0)
            {
                return -1;
            }
            return rf_authentication(icdev, 0, sector) == 0 ? 0 : -1;
        }

        public int writecard_hex(string val, byte block, ref string msg)
        {
            short st = rf_write_hex(icdev, block, val);
            msg = st == 0 ? "写卡成功" : "写卡失败";
            return st;
        }

        public int readcard_hex(byte block, ref string value, ref string msg)
        {
            // Holds 32 hex characters for a 16-byte block plus one more slot.
            StringBuilder data = new StringBuilder(33);
            short st = rf_read_hex(icdev, block, data);
            msg = st == 0 ? "读卡成功" : "读卡失败";
            if (st == 0)
            {
                // value is set only on success; on failure it keeps its previous content.
                value = data.ToString();
            }
            return st;
        }

        /// <summary>
        /// 按文本写入一个块（16字节，不足补 0）
        /// </summary>
        public int writecard(string val, byte block, ref string msg)
        {
            // Text is encoded with Encoding.Default, cut to 16 bytes and zero-padded, so "AB"
            // fills two bytes and leaves 14 zeros. A multi-byte character can be split at the 16th
            // byte.
            byte[] data = new byte[16];
            byte[] text = Encoding.Default.GetBytes(val ?? "");
            Array.Copy(text, data, Math.Min(text.Length, 16));
            short st = rf_write(icdev, block, data);
            msg = st == 0 ? "写卡成功" : "写卡失败";
            return st;
        }

        /// <summary>
        /// 按文本读出一个块
        /// </summary>
        public int readcard(byte block, ref string value, ref string msg)
        {
            byte[] data = new byte[16];
            short st = rf_read(icdev, block, data);
            msg = st == 0 ? "读卡成功" : "读卡失败";
            if (st == 0)
            {
                // All 16 bytes are decoded, so padding zeros come back as '\0' characters at the
                // end of the string.
                value = Encoding.Default.GetString(data);
            }
            return st;
        }

        public void beep()
        {
            if (icdev >= 0)
            {
                // Beeps for 10 ms, and only when connected.
                rf_beep(icdev, 10);
            }
        }
    }
}
