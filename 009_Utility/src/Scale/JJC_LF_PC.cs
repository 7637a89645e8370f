/*
 * Drives a scale through lf_pos_dll.dll. Open does not call the device; it only sets ib_link_jjc
 * so that of_getweight will read. of_getweight fills a 32-byte buffer and decodes it with the
 * system default encoding. It reads a stability digit followed by a six-character weight, and
 * box-drawing marks signal underload or overload. Zeroing and taring call the device without
 * checking ib_link_jjc and count only HS_OK as success; a failed tare is followed by a clear-tare
 * call. Every method returns 0 except of_getweight, which returns 1 for no data and -1 on
 * exceptions.
 */
using log4net;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Utility.Scale
{
    public class JJC_LF_PC : IScale
    {
        #region DLL定义
        //返回值
        private const int HS_OK           = 240;
        /// <summary>
        /// Read results are compared with these codes: HS_ERROR from a read ends of_getweight with
        /// 1, and HS_OK also decides whether zero and tare succeeded.
        /// </summary>
        private const int HS_ERROR        = 255;

        [DllImport("lf_pos_dll.dll", EntryPoint = "init_escale", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int init_escale(int port,int baud);
        [DllImport("lf_pos_dll.dll", EntryPoint = "__Close")]
        public static extern bool __Close();

        //读取称重数据
        [DllImport("lf_pos_dll.dll", EntryPoint = "read_standard_stdcall", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int read_standard_stdcall(byte[] buf);

        //归零操作
        [DllImport("lf_pos_dll.dll", EntryPoint = "send_zero")]
        public static extern int send_zero();

        //函数向委托机发送去皮指令
        [DllImport("lf_pos_dll.dll", EntryPoint = "send_tare_stdcall", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int send_tare_stdcall(byte[] buf);

        //函数向委托机发送清除皮重指令
        [DllImport("lf_pos_dll.dll", EntryPoint = "clear_tare_stdcall", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern int clear_tare_stdcall(byte[] buf);
        #endregion

        private static ILog Log = LogManager.GetLogger("SCALELOG");
        /// <summary>
        /// 连接状态
        /// </summary>
        public bool ib_link_jjc { get; set; }
        /// <summary>
        /// 窗口关闭
        /// </summary>
        public bool ib_close { get; set; }
        /// <summary>
        /// 读取上次获取值
        /// </summary>
        public string is_weight_last { get; set; }
        /// <summary>
        /// 端口关闭
        /// </summary>
        /// <returns></returns>
        public int Close()
        {
            // No native close is called; the method only logs when ib_close is false.
            if (!ib_link_jjc) return 0;
            if (!ib_close)
            {
                Log.Info("称重秤端口关闭");
            }
            return 0;
        }

        public int Open(string icom, long ibaud, ref string msg)
        {
            // Port and baud are not used and no native open is made, so Open cannot fail.
            ib_link_jjc = true;

            Log.Info("称重秤<龙飞PC>端口打开");
            return 0;
        }

        /// <summary>
        /// 获取重量
        /// </summary>
        /// <param name="ad_zl"></param>
        /// <param name="as_flag_state"></param>
        /// <param name="msg"></param>
        /// <returns></returns>
        public int of_getweight(ref decimal ad_zl, ref string as_flag_state, ref string msg)
        {
            try
            {
                ad_zl = 0;
                as_flag_state = "S";//设定状态为稳定
                if (!ib_link_jjc) {
                    msg = "未连接到称重秤";
                    Log.Info(msg ?? "");
                    return 1;
                }

                string weight;//读取的数值
                decimal wt;//转化为小数的数值

                // read_standard_stdcall fills this fixed 32-byte buffer, so the weight text can be
                // no longer than 32 bytes.
                byte[] buf = new byte[32];
                string str_value = string.Empty;
                int i_value = read_standard_stdcall(buf);
                // Besides HS_OK, the codes -1 and -2 still carry data to decode. Any other code
                // leaves str_value empty, and the method then returns 1.
                if (i_value == HS_OK ||
                        i_value == -1 ||
                        i_value == -2)
                {
                    // All 32 bytes are decoded, so unused trailing bytes remain in the text as
                    // '\0' characters.
                    str_value = System.Text.Encoding.Default.GetString(buf, 0, buf.Length);
                }
                weight = str_value.ToString();

                Log.Info(weight);
                if (is_weight_last != weight)
                {
                    msg = "称重秤<龙飞PC>读取数据：" + weight;
                    Log.Info(msg);
                }

                // Updated before the error checks, so a failed read is also remembered as the last
                // value.
                is_weight_last = weight;

                if(i_value == HS_ERROR) {
                    msg = "称重秤<龙飞PC>读取数据异常 " + i_value;
                    Log.Info(msg ?? "");
                    return 1;
                }

                if (weight == null || weight.Trim() == "")
                {
                    return 1;
                }
                else
                {
                    // Characters 1 to 3 carry the limit marks: "┗" gives state "U" and "┏" gives
                    // "F". In both cases the weight stays 0 and the method returns 0.
                    if (weight.Substring(1, 3).Contains("┗"))
                    {
                        as_flag_state = "U";//欠载
                        wt = 0;
                        Log.Info("欠载");
                    }
                    else if (weight.Substring(1, 3).Contains("┏"))
                    {
                        as_flag_state = "F";//超重
                        wt = 0;
                        Log.Info("超重");
                    }
                    else
                    {//第一位为稳定标志位（1或3表示稳定），后6位为重量数值
                        // Text "3000.500" gives state "S", and Substring(1, 6) is "000.50", so the
                        // weight is 0.50. A first character other than 1 or 3 leaves the state
                        // empty, and this path applies no sign.
                        as_flag_state = (
                            weight.Substring(0, 1) == "1" ||
                            weight.Substring(0, 1) == "3") ? "S" : "";

                        // Parsed with the current culture; a non-numeric slice throws, and the
                        // catch returns -1.
                        wt = Convert.ToDecimal(weight.Substring(1, 6));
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

        /// <summary>
        /// 归零
        /// </summary>
        /// <returns></returns>
        public int of_set_zero()
        {
            // Runs whether or not ib_link_jjc is set. Only 240 counts as success, and the raw code
            // is logged either way.
            int return_value = send_zero();
            if (return_value == HS_OK) {
                Log.Info("归零成功");
            } else {
                Log.Info("归零失败");
            }

            Log.Info(string.Format("归零:{0} ",return_value));
            return 0;
        }
        /// <summary>
        /// 去皮，将秤的往上的毛重清零，得到一个下去的净重
        /// </summary>
        /// <param name="ad_zl"></param>
        /// <returns></returns>
        public int of_set_peel(decimal ad_zl)
        {
            byte[] buf = new byte[32];
            // Runs regardless of ib_link_jjc. A result other than HS_OK triggers
            // clear_tare_stdcall, whose own result is not checked.
            int return_value = send_tare_stdcall(buf);
            if (return_value == HS_OK)
            {
                Log.Info("去皮成功");
            }
            else
            {
                Log.Info("去皮失败");
                clear_tare_stdcall(new byte[32]);
            }

            Log.Info(string.Format("去皮:{0} ", return_value));
            return 0;
        }
    }
}
