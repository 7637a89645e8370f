/*
 * Reads a scale through pos_ad_dll.dll. Open sets ib_link_jjc and probes the device with
 * read_baseinfo_stdcall, treating only an exception as failure; reading, taring and zeroing depend
 * on that flag. of_getweight copies a 256-character reading and logs it when it changes. It then
 * parses the weight between index 2 and the first "P".
 */
namespace Utility.Scale
{
    using log4net;
    using System;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Windows.Forms;

    /// <summary>
    /// Driver for the scale reached through pos_ad_dll.dll; the native calls read into and write
    /// from a caller-sized text buffer.
    /// </summary>
    public class JJC_TLD_PC : IScale
    {        
        [DllImport("pos_ad_dll.dll")]
        public static extern int read_baseinfo_stdcall(StringBuilder buf);
        [DllImport("pos_ad_dll.dll")]
        public static extern int read_standard_stdcall(StringBuilder buf);
        [DllImport("pos_ad_dll.dll")]
        public static extern int send_zero_stdcall();
        [DllImport("pos_ad_dll.dll")]
        public static extern int send_tare_stdcall(StringBuilder buf);

        //Log4Net
        private static ILog Log = LogManager.GetLogger("SCALELOG");
        public bool ib_link_jjc { get; set; }
        public bool ib_close { get; set; }
        public string is_weight_last { get; set; }

        /// <summary>
        /// Nothing native is closed, and 0 is returned without any check.
        /// </summary>
        public int Close()
        {
            return 0;
        }

        public int Open(string icom, long ibaud, ref string msg)
        {
            StringBuilder buf = new StringBuilder(256);
            // Set before the probe, and the probe's return code is not examined, so only an
            // exception, such as a missing DLL, clears the flag.
            ib_link_jjc = true;
            try
            {
                read_baseinfo_stdcall(buf);
                msg = "称重秤<托利多>打开端口成功";
                Log.Info(msg);
            }
            catch (Exception ex)
            {
                ib_link_jjc = false;
                msg = "称重秤<托利多>打开端口错误：" + ex.Message;
                Log.Info(msg);
                return -1;
            }

            return 0;
        }

        public int of_getweight(ref decimal ad_zl, ref string as_flag_state, ref string msg)
        {
            ad_zl = 0;
            as_flag_state = "S";

            // Returns 1 without setting msg when not connected.
            if (!ib_link_jjc) return 1;

            StringBuilder reading = new StringBuilder(256);
            // This call is outside the try, so an exception from the native read reaches the
            // caller; its return code is not checked.
            read_standard_stdcall(reading);
            string buffer = reading.ToString();
            if (is_weight_last != buffer)
            {
                msg = "称重秤<托利多PC>读取数据：" + buffer;
                Log.Info(msg);
            }

            is_weight_last = buffer;
            if ((buffer == "") || (buffer == null))
            {
                return 1;
            }
            // For "S 01.250P", "P" sits at index 8, so Substring(2, 6) yields "01.250", which is
            // 1.250. With no "P", or "P" at index 0, the end defaults to 9, i.e. Substring(2, 7).
            // A "P" at index 1 gives a negative length, which throws and returns 1.
            int startIndex = buffer.IndexOf("P");
            if ((startIndex == 0) || (startIndex == -1))
            {
                startIndex = 9;
            }
            decimal num2;
            try
            {
                num2 = Convert.ToDecimal(buffer.Substring(2, startIndex - 2));
            }
            catch (Exception ex)
            {
                msg = "称重秤<托利多PC>解析数据错误：" + ex.Message;
                Log.Info(msg);
                return 1;
            }
            ad_zl = num2;
            // Returns 0 after a successful read.
            return 0;
        }

        public int of_set_peel(decimal ad_zl)
        {
            // Formatted with the current culture, so 0.5 becomes "0.5"; that text is the buffer
            // handed to send_tare_stdcall, whose result is not checked.
            string buf = ad_zl.ToString();

            if (this.ib_link_jjc) {
                send_tare_stdcall(new StringBuilder(buf));
                Log.Info("去皮成功:" + buf);
            }
            return 0;
        }

        public int of_set_zero()
        {
            if (this.ib_link_jjc) {
                send_zero_stdcall();
                Log.Info("清零操作");
            }
            return 0;
        }
    }
}
