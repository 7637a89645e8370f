/*
 * Sends items to a scale by writing a CSV import file and running a batch file that calls the
 * digicon command-line tool in DigiDir. ScaleModelSM120BLL and ScaleModelSM110NBLL inherit this
 * behaviour unchanged. With an "export" key, only the CSV is written and its path returned.
 * Otherwise the scale is pinged, plu.bat is run and awaited, and the result is reported as
 * complete. Exceptions are logged and their message passed to MessageChange, leaving Success
 * false.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Utility;

namespace JalriMex.CcTool.BLL
{
    public class ScaleModelSM120BLL : ScaleModelSM110BLL { }

    public class ScaleModelSM110NBLL : ScaleModelSM110BLL { }

    public class ScaleModelSM110BLL : BaseBLL, IScaleModelBaseBLL
    {
        public event MessagedHandle MessageChange;

        public BaseResult Send(Hashtable ht)
        {
            BaseResult result = new BaseResult()
            {
                Success = false,
                Message = new List<string>() { "下传完成" }
            };

            try
            {
                #region 参数
                Log.Info("寺冈传秤");

                Ts_IpAddress ips = (Ts_IpAddress)ht["ips"];
                List<Tb_Shopsp> items = (List<Tb_Shopsp>)ht["items"];
                StringBuilder sb = new StringBuilder();
                string dir = DirUtil.DigiDir;

                // The target is written as ip:model with the model code in lower case, e.g.
                // "<ip>:sm110"; the next line removes the leading comma.
                sb.Append("," + ips.ip + ":" + ips.bm_dzc.ToLower());
                if (sb.Length > 0) { sb.Remove(0, 1); }
                string batPath = dir + "plu.bat";
                // The batch file imports plu_import.csv with plu_template.json, both relative to
                // DigiDir, which is also the working directory when it runs.
                TextUtil.WriteToFile(batPath, string.Format("digicon -P -s {0} -i plu_import.csv -m plu_template.json", sb), true, Encoding.Default);
                #endregion

                #region 导出
                string importPath = dir + "plu_import.csv";
                if (System.IO.File.Exists(importPath))
                {
                    System.IO.File.Delete(importPath);
                }

                var dzc_bs = BaseUtil.ini.GetValue("Product", "DzcBs");
                if (ht.Contains("dzc_bs")) { dzc_bs = ht["dzc_bs"].ToString(); }

                foreach (var item in items)
                {
                    string bar = item.barcode ?? "";
                    string plu = bar;
                    decimal cd = DecimalExtension.Digit(item.dj_ls, 2);
                    string shelf = item.yxq.ToString() ?? "";
                    string name = item.mc ?? "";
                    // Weighed items (flag_czfs 1) are mode "0" and others "1". The barcode fills
                    // the first two fields, dzc_bs and shelf life follow the mode, and cd goes
                    // into the section field.
                    string mode = item.flag_czfs == 1 ? "0" : "1";
                    string section = item.cd ?? "";
                    string msg = string.Format("{0},{1},{2},,,,{3},{4},{5},5,{6},0,1,17,997,{7},,,,,,,,,,,1,0,1,EAN", plu, bar, name, cd, mode, dzc_bs, shelf, section);
                    // Lines are written in GB2312, while the batch file uses the system default
                    // encoding.
                    TextUtil.WriteToFile(importPath, msg, false, Encoding.GetEncoding("gb2312"));
                }

                #region 导出
                if (ht.ContainsKey("export"))
                {
                    result.Success = true;
                    result.Data = importPath;
                    result.Message.Clear();
                    result.Message.Add("导出成功");
                    return result;
                }
                #endregion
                #endregion 导出

                BaseResult pbResult = this.PingIP(ips.ip);
                if (!pbResult.Success) { MessageChange(pbResult.Message.FirstOrDefault()); return pbResult; }

                // WaitForExit blocks the caller until the batch finishes, so the success result is
                // set only after the tool has run.
                if (System.IO.File.Exists(batPath))
                {
                    Process p = new Process();
                    p.StartInfo.FileName = batPath;
                    p.StartInfo.WorkingDirectory = dir;
                    p.Start(); p.WaitForExit();
                }

                result.Success = true;
                result.Message.Clear();
                result.Message.Add("下传完成");
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
                MessageChange(ex.Message);
            }

            return result;
        }
    }
}
