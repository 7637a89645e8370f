/*
 * Drives a scale through the same SensorDll.dll calls and connection handling as JJC_DJ_PBX, but
 * parses a four-field reading. The device state comes from the first field, and the weight is the
 * third and fourth fields joined by a decimal point. A successful Open sets ib_link_jjc, which
 * gates reading, taring and zeroing. Close calls the native close unless ib_close is set. Each
 * method reports through an int code, with 0 meaning success.
 */
namespace Utility.Scale
{
    using log4net;
    using System;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public class JJC_DJ_PS1X : IScale
    {

        [DllImport("SensorDll.dll", CharSet = CharSet.Ansi, EntryPoint = "__Open")]
        public static extern bool __Open(string ComPort, int ComBaud);
        [DllImport("SensorDll.dll", EntryPoint = "__Close")]
        public static extern bool __Close();

        [DllImport("SensorDll.dll", EntryPoint = "__GetWeight")]
        public static extern IntPtr __GetWeight();

        [DllImport("sensordll.dll", EntryPoint = "__uCleart")]
        public static extern ulong __uCleart();

        [DllImport("sensordll.dll", EntryPoint = "__udeTare")]
        public static extern ulong __udeTare();
        
        private static ILog Log = LogManager.GetLogger("SCALELOG");
        public bool ib_link_jjc { get; set; }
        public bool ib_close { get; set; }
        public string is_weight_last { get; set; }

        public int Close()
        {
            if (!this.ib_link_jjc)
            {
                return 0;
            }
            // With ib_close set, __Close is skipped and 0 is still returned; only a failing
            // __Close returns 1.
            if (!this.ib_close)
            {
                if (__Close())
                {
                    Log.Info("称重秤<顶尖PBX>关闭端口");
                    return 0;
                }
                Log.Info("称重秤<顶尖PBX>关闭端口失败");
                return 1;
            }
            return 0;
        }

        public int of_getweight(ref decimal ad_zl, ref string as_flag_state, ref string msg)
        {
            try
            {
                ad_zl = 0M;

                // This default stays for the not-connected and empty-reading exits; any reading
                // that splits replaces it with the device's first field.
                as_flag_state = "S";
                if (!this.ib_link_jjc)
                {
                    msg = "未连接到称重秤";
                    Log.Info(msg);
                    return 1;
                }

                string buffer = Marshal.PtrToStringAnsi(__GetWeight());
                // Only changes are logged, so a scale that repeats the same text produces a single
                // log line.
                if (is_weight_last != buffer)
                {
                    msg = "称重秤<顶尖PBX>读取数据：" + buffer;
                    Log.Info(msg);
                }

                // Saved even when empty or unparseable, so the next comparison is made against it.
                is_weight_last = buffer;
                if ((buffer == "") || (buffer == null))
                {
                    return 1;
                }

                string[] arr = buffer.Split(',');
                // The state is taken from the device text, for example "S" in "S,+,1,250". It is
                // set before the weight is parsed, so it stays even when parsing fails.
                as_flag_state = arr[0];

                decimal d;
                // For example "S,+,1,250" joins to "1.250". When TryParse fails, the method returns 1.
                // Fewer than four fields throw, and the catch returns 1.
                if (!decimal.TryParse((arr[2]+"."+arr[3]).Trim(),out d))
                    return 1;
                // Only an exact "-" in the second field negates the weight; "+" or anything else
                // leaves it positive.
                if (arr[1] == "-")
                    d *= -1;

                ad_zl = d;

                return 0;
            }
            catch (Exception)
            {
                // Any exception returns 1. ad_zl keeps the 0 set at the start, because it is
                // assigned only after a successful parse.
                Log.Info("获取重量异常");
                return 1;
            }
        }

        public int Open(string icom, long ibaud, ref string msg)
        {
            int num;
            string commName = icom ?? "";
            try
            {
                // A baud outside the int range makes Convert.ToInt32 throw; the catch clears
                // ib_link_jjc and returns -1 with the exception text in msg.
                if (__Open(commName, Convert.ToInt32(ibaud)))
                {
                    Log.Info("称重秤<顶尖PBX>端口打开");
                    this.ib_link_jjc = true;
                    num = 0;
                }
                else
                {
                    this.ib_link_jjc = false;
                    msg = "打开计价秤串口" + commName + "不成功";
                    num = -1;

                    msg = "称重秤<顶尖PBX>打开端口失败：" + icom + "," + ibaud;
                    Log.Info(msg ?? "");
                }
            }
            catch (Exception exception)
            {
                this.ib_link_jjc = false;
                num = -1;
                msg = exception.Message;
                Log.Info("称重秤<顶尖PBX>打开端口异常" + msg ?? "");
            }
            return num;
        }

        /// <summary>
        /// The ad_zl value only reaches the log; __udeTare takes no argument and its result is not
        /// checked.
        /// </summary>
        public int of_set_peel(decimal ad_zl)
        {
            if (this.ib_link_jjc)
            {
                Log.Info(string.Format("去皮操作:{0}", ad_zl));
                __udeTare();
            }
            return 0;
        }

        public int of_set_zero()
        {
            if (this.ib_link_jjc)
            {
                Log.Info("清零操作");
                __uCleart();
            }
            return 0;
        }
    }
}
