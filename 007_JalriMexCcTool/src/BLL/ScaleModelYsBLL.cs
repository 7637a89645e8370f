/*
 * Sends items to a scale through JHScale.dll. Send writes one tab-separated PLU line per item to
 * plu.txt in the temp directory and returns that path when the request has an "export" key.
 * Otherwise it pings the scale and passes the IP and file path to JHScale_TxDevice as ASCII bytes,
 * and the native return code selects the result message. Exceptions add "连接不成功" and return a
 * failed result.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using JalriMex.CcTool.Utility;
using System.Windows.Utility;
using System.Runtime.InteropServices;

namespace JalriMex.CcTool.BLL
{
    public class ScaleModelYsBLL : BaseBLL, IScaleModelBaseBLL
    {
        private const string LibraryName = @"Cache\Dll\Scale\YS\JHScale.dll";

        [DllImport(LibraryName, EntryPoint = "JHScale_TxDevice_Sim")]
        public static extern int JHScale_TxDevice_Sim();

        [DllImport(LibraryName, EntryPoint = "JHScale_TxDevice")]
        public static extern int JHScale_TxDevice(byte[] pIP, byte[] pFileName);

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
                //传入参数
                Ts_IpAddress ips = (Ts_IpAddress)ht["ips"];
                List<Tb_Shopsp> items = (List<Tb_Shopsp>)ht["items"];
                string dzc_bs = BaseUtil.ini.GetValue("PRODUCT", "DZCBS");
                if (ht.Contains("dzc_bs")) { dzc_bs = ht["dzc_bs"].ToString(); }

                string szLocalPathString = DirUtil.TempDir + "plu.txt";
                // Deleting the old file keeps earlier records out, since the loop writes one line
                // per call.
                if (System.IO.File.Exists(szLocalPathString))
                {
                    System.IO.File.Delete(szLocalPathString);
                }

                for (int i = 0; i < items.Count; i++)
                {
                    string rj = items[i].rj ?? "";//热键
                    string bar = items[i].plu ?? "";//条码
                    string pluStr = bar;
                    // Keeps the last four characters of plu or zero-pads a shorter one, e.g.
                    // "2001234" gives "1234" and "12" gives "0012".
                    if (pluStr.Length >= 4) { pluStr = pluStr.Substring(pluStr.Length - 4, 4); }
                    else { pluStr = pluStr.PadLeft(4, '0'); }
                    // The hotkey field falls back to those four characters when rj is empty or
                    // "0", or when ips.xcrj is false; otherwise rj is zero-padded, e.g. "7"
                    // becomes "0007".
                    if (string.IsNullOrEmpty(rj) || rj == "0") { rj = pluStr; }
                    else if (!ips.xcrj) { rj = pluStr; }
                    else { rj = rj.PadLeft(4, '0'); }
                    string scaleTypeName = dzc_bs;
                    decimal cd = decimal.Parse(items[i].dj_ls.ToString() ?? "");
                    // Weighed items (flag_czfs 1) are mode "1" and others "2"; shelf life is
                    // padded to three digits, e.g. 7 becomes "007".
                    string mode = items[i].flag_czfs == 1 ? "1" : "2";//称重方式
                    string shelf = items[i].yxq.ToString().PadLeft(3, '0');//日期
                    string name = items[i].mc ?? "";//品名
                    //商品名称 编码
                    string strPlu = "PLU\t" + bar + "\t" + scaleTypeName + "\t" + bar + "\t" + name + "\t" + cd.ToString() + "\t" + mode + "\t" + 1.ToString() + "\t" + shelf + "\t" + rj;
                    TextUtil.WriteToFile(szLocalPathString, strPlu, false);
                }

                #region 导出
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
                // Encoding.ASCII turns any character outside ASCII in the IP or path into '?'.
                int intSend = JHScale_TxDevice(System.Text.Encoding.ASCII.GetBytes(ips.ip), System.Text.Encoding.ASCII.GetBytes(szLocalPathString));
                //友声
                string erros;
                // Codes 0, 1 and 2 have their own messages, and any other code counts as a
                // failure. Failure messages are appended after the initial "下传失败"; on success
                // Message holds only the success text.
                switch (intSend)
                {
                    case 0:
                        result.Success = true;
                        result.Message.Clear();
                        result.Message.Add("商品信息已经成功下传到电子秤");
                        break;
                    case 1:
                        result.Success = false;
                        result.Message.Add("连接失败");
                        break;
                    case 2:
                        result.Success = false;
                        result.Message.Add("传秤文件格式错误");
                        break;
                    default:
                        result.Success = false;
                        result.Message.Add("未知错误");
                        break;
                }
                erros = string.Empty;
                Log.Info("友声传秤=>" + erros);
                MessageChange(erros);
            }
            catch (System.Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
                result.Success = false;
                result.Message.Add("连接不成功");
                MessageChange(result.Message.FirstOrDefault());
                return result;
            }

            return result;
        }
    }
}
