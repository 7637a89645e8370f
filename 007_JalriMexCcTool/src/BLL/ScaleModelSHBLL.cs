/*
 * Sends items to a scale through DB3API.dll, which works from files rather than item arguments.
 * Send writes a define file that names the scale IP and the PLU file, writes one comma-separated
 * line per item to plu.txt, and calls DB3DownloadPLUSimple. It then reads the result file named in
 * that call and passes the text after its last "=" to MessageChange. With an "export" key the ping
 * and native call are skipped and the PLU path is returned.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Utility;
using System.Net.NetworkInformation;
using JalriMex.CcTool.Utility;
using System.Runtime.InteropServices;

namespace JalriMex.CcTool.BLL
{
    public class ScaleModelSHBLL : BaseBLL, IScaleModelBaseBLL
    {
        private const string LibraryName = @"Cache\Dll\Scale\SH\DB3API.dll";

        [DllImport(LibraryName, EntryPoint = "DB3DownloadPLUSimple")]
        public static extern void DB3DownloadPLUSimple(string DownloadDefineFileName, string ResultDefineFileName);

        public event MessagedHandle MessageChange;

        public BaseResult Send(Hashtable ht)
        {
            BaseResult result = new BaseResult()
            {
                Success = false,
                Message = new List<string>() { "下传失败" }
            };

            try
            {
                Ts_IpAddress ips = (Ts_IpAddress)ht["ips"];
                List<Tb_Shopsp> items = (List<Tb_Shopsp>)ht["items"];
                string dzc_bs = BaseUtil.ini.GetValue("PRODUCT", "DZCBS");
                if (ht.Contains("dzc_bs")) { dzc_bs = ht["dzc_bs"].ToString(); }

                string dirPath = DirUtil.TempDir;
                string localPath = dirPath + "plu.txt";
                string downloadDefineFileName = Path.Combine(dirPath, "DownloadDefineFileName.ini");
                string resultDefineFileName = Path.Combine(dirPath, "ResultDefineFileName.txt");

                // Export does not need the scale, so the reachability check runs only for a real
                // send.
                if (!ht.ContainsKey("export"))
                {
                    var pbResult = this.PingIP(ips.ip);
                    if (!pbResult.Success) { MessageChange(pbResult.Message.FirstOrDefault()); return pbResult; }
                }

                if (File.Exists(downloadDefineFileName))
                {
                    File.Delete(downloadDefineFileName);
                }

                // The define file holds a general section with MaxThread=20 and a download section
                // that maps the scale IP to the local PLU file.
                TextUtil.WriteToFile(downloadDefineFileName, "[GeneralDefine]", false);
                TextUtil.WriteToFile(downloadDefineFileName, "MaxThread=20", false);
                TextUtil.WriteToFile(downloadDefineFileName, "[DownloadDefine]", false);
                TextUtil.WriteToFile(downloadDefineFileName, ips.ip + "=" + localPath, false);

                foreach (var item in items)
                {
                    // A barcode shorter than five characters is zero-padded, e.g. "123" becomes
                    // "00123"; the padded value fills both the first and the third field.
                    string bar = item.barcode.PadLeft(5, '0');
                    // The price is rounded to two decimals, e.g. 3.456 becomes "3.46".
                    string price = Convert.ToString(Math.Round(Convert.ToDouble(item.dj_ls), 2));
                    string shelf = item.yxq.ToString();
                    // Weighed items (flag_czfs 1) are written as mode "0" and all others as "1".
                    string mode = item.flag_czfs == 1 ? "0" : "1";
                    string name = item.mc ?? "";

                    string msg = bar + "," + name + "," + bar + "," + price + ",,,," + mode + "," + shelf + ",1";

                    TextUtil.WriteToFile(localPath, msg, false);
                }

                #region 导出
                if (ht.ContainsKey("export"))
                {
                    result.Success = true;
                    result.Data = localPath;
                    result.Message.Clear();
                    result.Message.Add("导出成功");
                    return result;
                }
                #endregion

                DB3DownloadPLUSimple(downloadDefineFileName, resultDefineFileName);

                resultDefineFileName = TextUtil.ReadToFile(resultDefineFileName);
                // Only the text after the last "=" in the result file is reported; with no "=",
                // LastIndexOf gives -1 and the whole content is reported.
                string end = resultDefineFileName.Substring(resultDefineFileName.LastIndexOf("=") + 1);
                MessageChange(end);
            }
            catch (System.Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
                MessageChange("连接不成功");

                return result;
            }

            // The result counts as a success once the native call and file read finish without an
            // exception, whatever the result file says.
            result.Success = true;
            result.Message.Clear();
            result.Message.Add("下传完成");
            return result;
        }
    }
}
