/*
 * Drives a scale through Ref\ZKYT\pos_ad_dll.dll. Open turns the port name into a number and opens
 * it; success sets ib_link_jjc. of_getweight needs that flag, and Close checks it before calling
 * the native close. of_getweight reads into a 256-character buffer and parses a status digit, a
 * sign and a six-character weight. Native return codes 255 and -2 are handled before parsing.
 * Zeroing and taring ignore ib_link_jjc and treat a native 1 as success.
 */
using System;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using log4net;

namespace Utility.Scale
{
    public class JJC_ZKYT : IScale
    {
        private static ILog Log = LogManager.GetLogger("SCALELOG");
        [DllImport(@"Ref\ZKYT\pos_ad_dll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool OpenADCom_stdcall(uint port,uint baud);
 
        [DllImport(@"Ref\ZKYT\pos_ad_dll.dll")]
        public static extern void CloseADCom_stdcall();

        [DllImport(@"Ref\ZKYT\pos_ad_dll.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int read_standard_stdcall(StringBuilder buf);

        [DllImport(@"Ref\ZKYT\pos_ad_dll.dll")]
        public static extern int send_zero_stdcall();

        [DllImport(@"Ref\ZKYT\pos_ad_dll.dll")]
        public static extern int send_tare_stdcall(StringBuilder buf);

        public bool ib_link_jjc { get; set; }
        public bool ib_close { get; set; }
        public string is_weight_last { get; set; }
        public int Close()
        {
            if (!ib_link_jjc) return 0;
            if (!ib_close)
            {
                CloseADCom_stdcall();
                Log.Info("称重秤端口关闭");
            }
            return 0;
        }

        public int Open(string icom, long ibaud, ref string msg)
        {
            // icom must not be null: these Replace calls are outside the try, so a null reaches
            // the caller as an exception. Only "COM" and "com" are removed, so "COM3" becomes port
            // 3, while "Com3" fails Convert.ToUInt16 and returns -1.
            string icom_num = icom.Replace("COM", "");
            icom_num=icom_num.Replace("com", "");

            try
            {
                // ToUInt32 throws for baud rates outside the uint range, which is caught and
                // returns -1.
                if (OpenADCom_stdcall(Convert.ToUInt16(icom_num), Convert.ToUInt32(ibaud)))
                {
                    ib_link_jjc = true;
                    Log.Info("称重秤<中科英泰>端口打开");
                    return 0;
                }
                else
                {
                    ib_link_jjc = false;
                    msg = "打开计价秤串口" + icom_num + "不成功";
                    msg = "称重秤<中科英泰>打开端口失败：" + icom + "," + ibaud;
                    Log.Info(msg);
                    return -1;
                }
            }
            catch (Exception ex)
            {
                ib_link_jjc = false;
                msg = ex.Message;
                Log.Info("称重秤<中科英泰>端口打开异常" + msg);
                return -1;
            }
        }

        public int of_getweight(ref decimal ad_zl, ref string as_flag_state, ref string msg)
                {
            try { 
                ad_zl =0;
                as_flag_state = "S";//设定状态为稳定
                if (!ib_link_jjc) {
                    msg = "未连接到称重秤";
                    Log.Info(msg ?? "");
                    return 1;
                }
                StringBuilder buffer = new StringBuilder(256);
                string weight;//读取的数值
                int return_value = read_standard_stdcall(buffer);
                weight = buffer.ToString();
                if (is_weight_last != weight)
                {
                    msg = "称重秤<中科英泰>读取数据：" + weight;
                    Log.Info(msg);
                }

                // Saved before the error checks, so a failed read also becomes the comparison
                // value.
                is_weight_last = weight;
                decimal wt;//转化为小数的数值
                // Code 255 or a blank reading returns 1 before any parsing, so a 255 never reaches
                // the -2 check.
                if (return_value == 255 || weight == null || weight.Trim() == "")
                {//255代表超量程or欠量程

                    return 1;
                }
                else
                {//稳定状态下返回1开头（开头第一位代表为稳定标志位），后6位为重量数值
                    // Code -2 is reported as state "F" with weight 0 and result code 0.
                    if (return_value == -2)
                    {
                        as_flag_state = "F";
                        ad_zl = 0;
                        return 0;
                    }

                    // The first character is parsed as an integer and written in binary. Any
                    // nonzero digit starts with '1' and gives "S"; only "0" gives "U". A non-digit
                    // throws, and the catch returns -1.
                    if ((Convert.ToString(Convert.ToInt32(weight[0].ToString()), 2))[0] == '1')
                    {
                        as_flag_state = "S";
                    }
                    else
                        as_flag_state = "U";

                    // For "1-01.250", characters 2 to 7 are "01.250", and the "-" at index 1 makes
                    // the weight -1.250. Text shorter than 8 characters throws and returns -1.
                    wt = Convert.ToDecimal(weight.Substring(2, 6));
                    if (weight[1].ToString() == "-")
                    {//正负号
                        wt = wt*(-1);
                    }

                    ad_zl = wt;
                }
                return 0;
            }
            catch (Exception ex)
            {
                Log.Info("获取重量异常 " + ex.Message);
                return -1;
            }
        }

        public int of_set_zero()
        {
            // Success here is a native 1, not the 240 used by the lf_pos_dll driver. The result is
            // only logged, and 0 is returned.
            if (send_zero_stdcall() == 1)
            {
                Log.Info("归零成功");
            }
            else
            {
                Log.Info("归零失败");
            }

            return 0;
        }

        public int of_set_peel(decimal ad_zl)
        {
            // Taring runs regardless of ib_link_jjc, sends an empty 256-capacity buffer and only
            // logs the outcome.
            if (send_tare_stdcall(new StringBuilder(256)) == 1)
            {
                Log.Info("去皮成功");
            }
            else
            {
                Log.Info("去皮失败");
            }

            return 0;
        }
    }
}
