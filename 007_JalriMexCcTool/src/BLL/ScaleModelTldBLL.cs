/*
 * Writes items as comma-separated PLU lines to plu.txt in the temp directory, then either returns
 * that file's path (export mode) or records one scale address in INI files, pings the scale and
 * passes a task file path to the native Transfer_Ethernet routine. Send reads the scale address
 * from "ips" and the items from "items" in the hashtable, and reports ping failures, the sent
 * count and exceptions through MessageChange.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using System;
using System.Collections;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace JalriMex.CcTool.BLL
{
    public class ScaleModelTldBLL : BaseBLL,IScaleModelBaseBLL
    {
        /// <summary>
        /// The DLL path is relative, so it is resolved against the process working directory; Send
        /// passes in a StringBuilder holding the task file path, with key 0.
        /// </summary>
        [DllImport("Cache\\Dll\\SCALE\\TLD\\TransferEth.dll", CharSet = CharSet.Ansi)]
        public static extern int Transfer_Ethernet(StringBuilder str, int nkey);

        public event MessagedHandle MessageChange;

        public BaseResult Send(Hashtable ht)
        {
            BaseResult result = new BaseResult()
            {
                Success = false,
                Message = new System.Collections.Generic.List<string>() { "下传失败" }
            };

            try
            {
                Ts_IpAddress ips = (Ts_IpAddress)ht["ips"];
                System.Collections.Generic.List<Tb_Shopsp> hps = (System.Collections.Generic.List<Tb_Shopsp>)ht["items"];
                string filepath = DirUtil.TempDir;
                string czbs = BaseUtil.ini.GetValue("PRODUCT", "DZCBS");
                if (ht.Contains("dzc_bs"))
                {
                    czbs = ht["dzc_bs"].ToString();
                }

                string temp_file = filepath + "plu.txt";
                foreach (var shopsp in hps)
                {
                    string pluno = shopsp.barcode;
                    // The price is rounded to two decimals and then printed with seven, so 5.678
                    // becomes 5.68 and then "5.6800000".
                    var price = Math.Round(Convert.ToDouble(shopsp.dj_ls),2).ToString("f7");
                    var shelf_life = shopsp.yxq.ToString();
                    // Items with flag_czfs 1 get the field value "0"; every other item gets "1".
                    var lbs_type = shopsp.flag_czfs == 1 ? "0" : "1";
                    var name = shopsp.mc;
                    var content = pluno + "," + pluno + ",0," + price
                        + ",0,0,1," + shelf_life + ",0,0"
                        + "," + lbs_type + ",0,0," + name
                        + ",,0,0,0,1,1,0,0,0,0,0";
                    var b_append = shopsp.Equals(hps[0]) ? true : false;
                    TextUtil.WriteToFile(temp_file, content, b_append);
                }

                //导出模式
                if (ht.ContainsKey("export"))
                {
                    // Export stops here, before any INI file or ping, and returns the PLU file
                    // path in Data.
                    result.Success = true;
                    result.Data = temp_file;
                    result.Message.Clear();
                    result.Message.Add("导出成功");
                    return result;
                }

                //下传模式，写配置
                int ips_no = 0;
                // ips_no stays 0, so the single scale goes into INI section "1" with the name
                // "TEST1", and the task line written to scaletrans.ini starts with "1:".
                IniUtil ini = new IniUtil($"{filepath}scaleaddress.ini");
                ini.SetValue("CONFIG", "THREADNUM", "100");
                ini.SetValue("CONFIG", "COMPORT", "0");
                ini.SetValue("CONFIG", "MEDIA", "1");

                string ini_path = $"{filepath}scaletrans.ini";
                ini.SetValue($"{ips_no + 1}", "NAME", "TEST" + (ips_no + 1));
                ini.SetValue($"{ips_no + 1}", "IP", ips.ip);
                ini.SetValue($"{ips_no + 1}", "PORT", "3001");
                TextUtil.WriteToFile(ini_path, $"{ips_no + 1}:" + temp_file, true);

                StringBuilder path = new StringBuilder();
                path.Append(ini_path);

                //下发前，先ping一下，如果失败，直接退出
                BaseResult pingResult = base.PingIP(ips.ip);
                // A failed ping returns PingIP's own result, so the caller sees that message
                // instead of "下传失败".
                if (!pingResult.Success)
                {
                    MessageChange.Invoke(pingResult.Message.FirstOrDefault());
                    return pingResult;
                }

                Transfer_Ethernet(path, 0);
                MessageChange(string.Format("下传成功总数：{0}", hps.Count));

                result.Success = true;
                result.Message.Clear();
                result.Message.Add("下传完成");
                return result;
            }
            catch (Exception ex)
            {
                // Failures from the hashtable casts, the file writes or the native call all end
                // here and return the failure result built at the top.
                Log.Info("Exception=>" + ex.Message);
                MessageChange.Invoke(ex.Message);
                return result;
            }
        }
    }
}
