/*
 * Drives a scale through SensorDllPS1.dll; a successful native open sets ib_link_jjc, and
 * of_getweight reads only when that flag is set. of_getweight fills a StringBuilder through
 * __GetWeightEx and logs changes against is_weight_last. It takes the state from the first comma
 * field and the weight from the third. Taring and zeroing address the device with the identifier
 * "1234" and do not consult ib_link_jjc. Close ignores the native close result and returns 0.
 */
namespace Utility.Scale
{
    using log4net;
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    public class JJC_DJ_PS1X_New : IScale
    {
        private static ILog Log = LogManager.GetLogger("SCALELOG");

        [DllImport("SensorDllPS1.dll", CharSet=CharSet.Ansi, EntryPoint="__Open", CallingConvention=CallingConvention.StdCall)]
        public static extern bool __Open(string CommName, int BaudRate);
        [DllImport("SensorDllPS1.dll", EntryPoint="__Close")]
        public static extern bool __Close();
        /// <summary>
        /// Writes the reading into the caller's StringBuilder; the bool result tells whether a
        /// reading was produced.
        /// </summary>
        [DllImport("SensorDllPS1.dll", CharSet=CharSet.Ansi, EntryPoint="__GetWeightEx", CallingConvention=CallingConvention.StdCall)]
        public static extern bool __GetWeightEx(StringBuilder ret);
        [DllImport("SensorDllPS1.dll", CharSet=CharSet.Ansi, EntryPoint="__ReadTare", CallingConvention=CallingConvention.StdCall)]
        public static extern bool __ReadTare(string Id, StringBuilder ret);
        [DllImport("SensorDllPS1.dll", EntryPoint="__Zero")]
        public static extern bool __Zero(string Id);
        [DllImport("SensorDllPS1.dll", EntryPoint="__Tare")]
        public static extern bool __Tare(string Id);
        [DllImport("SensorDllPS1.dll")]
        public static extern void __SetCallBackFunc(string funcId, Delegate funcInfo);
        [DllImport("SensorDllPS1.dll")]
        public static extern bool __EnumUsbDeviceStr(ref StringBuilder devs);
        [DllImport("SensorDllPS1.dll")]
        public static extern bool __SetCommMode(ushort iMode);
        [DllImport("SensorDllPS1.dll")]
        public static extern bool __SetUsbDeviceStr(string sDev);
        [DllImport("SensorDllPS1.dll")]
        public static extern IntPtr GetWeight();

        public bool ib_link_jjc { get; set; }

        public bool ib_close { get; set; }

        public string is_weight_last { get; set; }

        public int Close()
        {
            if (!this.ib_link_jjc) {
                return 0;
            }
            // The native close result is not checked, so 0 comes back whether or not the close
            // succeeded.
            if (!this.ib_close)
            {
                __Close();
                Log.Info("称重秤端口关闭");
            }
            return 0;
        }

        public int of_getweight(ref decimal ad_zl, ref string as_flag_state, ref string msg)
        {
            try
            {
                ad_zl = 0M;
                as_flag_state = "S";
                if (!this.ib_link_jjc)
                {
                    msg = "未连接到称重秤";
                    Log.Info(msg ?? "");
                    return 1;
                }
                // The capacity of 0x100 (256 characters) sets the size of the buffer marshalled to
                // __GetWeightEx.
                StringBuilder ret = new StringBuilder(0x100);
                string text = "";
                decimal d = 0M;
                bool flag = __GetWeightEx(ret);
                text = ret.ToString();
                if (this.is_weight_last != text)
                {
                    msg = "称重秤<顶尖PS1XNew>读取数据：" + text;
                    Log.Info(msg);
                }
                // Stored before the failure check, so a failed or empty read still becomes the
                // comparison value.
                this.is_weight_last = text;
                // A false return from __GetWeightEx counts as no reading, even if some text was
                // written.
                if ((!flag || (text == null)) || (text.Trim() == ""))
                {
                    return 1;
                }

                string[] buf = text.ToString().Split(new char[] { ',' });
                as_flag_state = buf[0];
                // For "S,-,0.750" this gives state "S" and field "0.750", which becomes -0.750
                // after the sign check. Fewer than three fields, or a non-numeric third field,
                // throws.
                d = Convert.ToDecimal(buf[2].Trim());
                if (buf[1].ToString() == "-")
                {
                    d *= -1;
                }
                ad_zl = d;
                return 0;
            }
            catch (Exception exception)
            {
                Log.Info("获取重量异常 " + exception.Message);
                // Exceptions return -1 rather than the 1 used for no reading, so callers can tell
                // a failed parse or native call from an empty read.
                return -1;
            }
        }

        public int Open(string icom, long ibaud, ref string msg)
        {
            int num;
            string commName = icom ?? "";
            try
            {
                // A baud outside the int range makes Convert.ToInt32 throw; the catch clears
                // ib_link_jjc and returns -1.
                if (__Open(commName, Convert.ToInt32(ibaud)))
                {
                    this.ib_link_jjc = true;
                    num = 0;
                    Log.Info("称重秤<顶尖PS1XNew>端口打开");
                }
                else
                {
                    this.ib_link_jjc = false;
                    msg = "打开计价秤串口" + commName + "不成功";
                    num = -1;

                    msg = "称重秤<顶尖PS1X>打开端口失败："+icom+","+ibaud;
                    Log.Info(msg ?? "");
                }
            }
            catch (Exception exception)
            {
                this.ib_link_jjc = false;
                num = -1;
                msg = exception.Message;
                Log.Info("称重秤<顶尖PS1X>端口打开异常" + msg ?? "");
            }

            return num;
        }

        public int of_set_peel(decimal ad_zl)
        {
            // The tare is sent even when ib_link_jjc is false. Success or failure is only logged,
            // and 0 is returned either way.
            if (__Tare("1234")) {
                Log.Info("去皮成功");
            } else {
                Log.Info("去皮失败");
            }
            return 0;
        }

        public int of_set_zero()
        {
            // Zeroing likewise ignores ib_link_jjc and reports only through the log.
            if (__Zero("1234")) {
                Log.Info("归零成功");
            } else {
                Log.Info("归零失败");
            }

            return 0;
        }
    }
}
