/*
 * Builds the files one scale model needs and hands them to the native TransferScale.dll. Send
 * writes a one-scale address file (ScaleAddress.ini) and a comma-separated PLU file (plu.txt) into
 * the temp directory. When the request has an "export" key, it returns the PLU path. Otherwise it
 * pings the scale and calls SendDataToScale with the scale number list and the PLU path, treating
 * a zero return as success. Exceptions are logged, reported through MessageChange as "连接不成功", and
 * return the initial failed result.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Utility;

namespace JalriMex.CcTool.BLL
{
    public class ScaleModelHHBLL : BaseBLL, IScaleModelBaseBLL
    {
        private const string LibraryName = @"cache\dll\scale\hh\TransferScale.dll";

        [DllImport(LibraryName, EntryPoint = "SendDataToScale", CharSet = CharSet.Ansi)]
        public static extern int SendDataToScale(string ScaleNoList, Int32 DataType, string DataFileName, Int32 DataFormat);

        public event MessagedHandle MessageChange;

        public BaseResult Send(Hashtable ht)
        {
            // The result starts as a failure, so the exception path returns Success = false unless
            // a branch below sets it.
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

                #region 生成寰宇加改成传地址文件的方式
                string ScaleDir = DirUtil.TempDir;
                string listPath = ScaleDir + "ScaleAddress.ini";
                // The file is removed before the lines below are written one call at a time, so
                // lines from an earlier run do not remain.
                if (File.Exists(listPath))
                {
                    File.Delete(listPath);
                }
                //写秤信息[1]NAME=1号秤IP=192.168.99.120PORT=1974RESULT=
                string endPath = ScaleDir + "ScaleAddress.ini";
                string str_where = "";
                string prhList = "";
                int i = 1;

                string strAddressIP = ips.ip ?? "";
                string strAddressPort = ips.port ?? "";

                string dzcenc = BaseUtil.ini.GetValue("Product", "dzcenc");
                Encoding enc = null;
                // An empty dzcenc setting selects UTF-8 without a byte-order mark, and any other
                // value selects GB2312; the chosen encoding is used for both the address file and
                // the PLU file.
                if (string.IsNullOrEmpty(dzcenc)){ enc = new UTF8Encoding(false); }
                else { enc = Encoding.GetEncoding("gb2312"); }

                // Writes one section for scale number 1: "[1]", "NAME=1号秤", the IP and port from
                // ips (empty when null), an empty RESULT= entry and a blank line.
                List<string> strhsaddrMsg = new List<string>();
                strhsaddrMsg.Add(string.Format("[{0}]", i));
                strhsaddrMsg.Add(string.Format("NAME={0}号秤", i));
                strhsaddrMsg.Add("IP=" + strAddressIP);
                strhsaddrMsg.Add("PORT=" + strAddressPort);
                strhsaddrMsg.Add("RESULT=");
                strhsaddrMsg.Add("");
                foreach (string item in strhsaddrMsg)
                {
                    TextUtil.WriteToFile(endPath, item, false, enc);
                }
                // str_where becomes "1,"; the native call cuts off the trailing comma, so the
                // scale list it receives is "1".
                str_where = str_where + i.ToString() + ",";
                if (ips.xcrj == true)
                {
                    prhList = prhList + i.ToString() + ",";
                }

                //写商品信息
                string szLocalPathString = ScaleDir + "plu.txt";
                if (File.Exists(szLocalPathString))
                {
                    System.IO.File.Delete(szLocalPathString);
                }

                //保存热键
                string HotKeyLocalPathString = ScaleDir + "hotkey_hh.txt";
                if (File.Exists(HotKeyLocalPathString))
                {
                    File.Delete(HotKeyLocalPathString);
                }

                for (int i_hh = 0; i_hh < items.Count; i_hh++)
                {
                    string bar = items[i_hh].plu ?? "";//条码
                    string pluStr = bar;
                    // Keeps the last four characters of plu or left-pads a shorter one with zeros,
                    // e.g. "2001234" gives "1234" and "12" gives "0012".
                    if (pluStr.Length >= 4) { pluStr = pluStr.Substring(pluStr.Length - 4, 4); }
                    else { pluStr = pluStr.PadLeft(4, '0'); }
                    decimal cd = items[i_hh].dj_ls;//价格

                    string mode = items[i_hh].flag_czfs.ToString();//称重方式
                    // yxq is padded to at least three digits, e.g. 7 becomes "007".
                    string shelf = items[i_hh].yxq.ToString().PadLeft(3, '0');//日期
                    string name = (items[i_hh].mc ?? "").ToString();//品名

                    // A missing dw or mc is written as an empty value.
                    string czunit = (items[i_hh].dw ?? "").ToString().Trim();
                    string tdds = "0";

                    // Only weighed items (flag_czfs 1) sold per 500g or 斤 get "3" in this field;
                    // every other item gets "0".
                    if (items[i_hh].flag_czfs == 1)
                    {
                        if (czunit == "500g" || czunit == "斤") { tdds = "3"; }
                        else tdds = "0";
                    }

                    string strLocalTime = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    // Each record carries the plu in the first two fields, the name in field 5 and
                    // again at the end, and the price, weighing mode, unit, shelf life and tdds
                    // value. The current timestamp fills five fields, and the remaining fields are
                    // fixed constants.
                    string strPlu = string.Format("{0},{1},2,3,{2},{3},0,0,0,0,0,0,0,{4},0,0,0,{5},1,0,0,{6},1,0,{7},{8},0,0,0,{9},0,0,{10},{11},0,1,1,1,1,{12},{13}", bar, bar, name, cd, mode, czunit, strLocalTime, shelf, strLocalTime, strLocalTime, strLocalTime, strLocalTime, tdds, name);
                    TextUtil.WriteToFile(szLocalPathString, strPlu, false, enc);
                }

                #region 导出
                // Export stops once the files are written, before any ping or native call, and
                // returns the PLU file path in Data.
                if (ht.ContainsKey("export"))
                {
                    result.Success = true;
                    result.Data = szLocalPathString;
                    result.Message.Clear();
                    result.Message.Add("导出成功");
                    return result;
                }
                #endregion

                BaseResult ipResult = this.PingIP(ips.ip);
                if (!ipResult.Success) { MessageChange(ipResult.Message.FirstOrDefault()); return ipResult; }
                // The native call receives the scale list, the fixed type 1207, the data file path
                // and format 0; any nonzero return is treated as a failed transfer.
                if (SendDataToScale(str_where.Substring(0, str_where.Length - 1), 1207, szLocalPathString, 0) != 0)
                {
                    result.Success = false;
                    result.Message.Add("下传失败");
                    return result;
                }
                else
                {
                    result.Success = true;
                    result.Message.Add("下传成功");
                    return result;
                }
                #endregion
            }
            catch (System.Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
                MessageChange("连接不成功");
                return result;
            }
        }
    }
}
