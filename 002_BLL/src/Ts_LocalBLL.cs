/*
 * Serves local POS parameters (Ts_Local rows) from the ts_locals member of BaseBLL and writes them
 * through Ts_LocalDAL. It also reads and writes single values in a UI ini file. Both Add overloads
 * set ts_locals to null before writing. initparm decides which back-office Ts_Parm_Pos rows to
 * import. SaveLocalInParmPOS then translates each row into Ts_Local rows, using fixed mappings for
 * a few codes and the Parm_Pos_Code table for the rest, saves them together and logs a summary.
 */
using DAL;
using IBLL;
using Model;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Utility;
using static Model.Enums;

namespace BLL
{
    public class Ts_LocalBLL : BaseBLL
    {
        private readonly Ts_LocalDAL paramDAL = new Ts_LocalDAL(dbType);

        /// <summary>
        /// 获取本地参数
        /// </summary>
        public List<Ts_Local> Get()
        {

            // This returns the ts_locals member rather than querying the table; GetDB is the
            // direct database read.
            return ts_locals;
        }

        /// <summary>
        /// 获取本地参数（数据库）
        /// </summary>
        public List<Ts_Local> GetDB()
        {
            return paramDAL.Get();
        }

        /// <summary>
        /// 获取本地参数
        /// </summary>
        public Ts_Local GetItem(string bm)
        {
            // Matches on bm against ts_locals and returns the first hit, or null when no row has
            // that bm.
            return ts_locals.FirstOrDefault(a => a.bm == bm);
        }


        /// <summary>
        /// 添加本地参数
        /// </summary>
        /// <returns></returns>
        public int Add(Ts_Local local)
        {
            // ts_locals is cleared before the insert and stays cleared even if the insert then
            // fails.
            ts_locals = null;
            return paramDAL.Add(local);
        }

        /// <summary>
        ///  保存ini
        /// </summary>
        public void SaveUIIni(Ts_Local local)
        {
            // A new IniUtil is opened on PublicUtil.UISettingIni for each call; values are stored
            // under section "UISetting" with bm as the key.
            IniUtil iniUtil = new IniUtil(PublicUtil.UISettingIni);            
            iniUtil.SetValue("UISetting", local.bm, local.value);
        }

        /// <summary>
        ///  获取ini
        /// </summary>
        public string GettUIIni(string bm)
        {
            IniUtil iniUtil = new IniUtil(PublicUtil.UISettingIni);
            // Returns whatever IniUtil.GetValue yields for a missing key; no default is applied
            // here.
            return iniUtil.GetValue("UISetting", bm);
        }

        /// <summary>
        /// 添加本地参数
        /// </summary>
        /// <returns></returns>
        public int Add(List<Ts_Local> list)
        {
            ts_locals = null;
            return paramDAL.Add(list);
        }

        public bool ClearJJC()
        {
            return paramDAL.ClearJJC();
        }

        /// <summary>
        /// 初始化本地参数
        /// </summary>
        public void initparm(List<Ts_Parm_Pos> Parms)
        {

            string is_open_pos_parm = "0";
            // Whether an "orderzdml" row exists in the database, not in ts_locals, marks whether
            // initialisation has run before. On the first run, every row except flag_updatetype
            // "0" is imported and import is forced on. On later runs, only flag_updatetype "2"
            // rows qualify, and only when Ts_ParmBLL's is_open_pos_parm is "1".
            if (paramDAL.Get().FirstOrDefault(a => a.bm == "orderzdml") == null)//第一次初始化
            {
                Parms = Parms.Where(a => a.flag_updatetype != "0").ToList();
                is_open_pos_parm = "1";
            }
            else
            {
                is_open_pos_parm = new Ts_ParmBLL().Get("is_open_pos_parm");
                Parms = Parms.Where(a => a.flag_updatetype == "2").ToList();

            }
            // Nothing is saved when import is switched off or no row survives the filter.
            if (is_open_pos_parm != "1")
                return;
            if (Parms.Count <= 0)
                return;
            SaveLocalInParmPOS(Parms);

        }

        private void SaveLocalInParmPOS(List<Ts_Parm_Pos> Parms)
        {

            List<Ts_Local> list = new List<Ts_Local>();
            StringBuilder stringBuilder = new StringBuilder();
            stringBuilder.Append("后台参数导入:");
            // Each parameter can add zero, one or two Ts_Local rows. stringBuilder collects "bm
            // [code:value]" pieces for the final log line.
            foreach (var parm in Parms)
            {
                switch (parm.parmcode)
                {


                    // Maps the text of parmvalue to a numeric barcode_type. For example, "je-zl"
                    // gives 3, both "zl dj" and "zl-dj" give 5, and any unmatched value keeps the
                    // default 1.
                    case "dzc_fs":
                        int barcode_type = 1;
                        switch (parm.parmvalue)
                        {
                            case "je":
                                barcode_type = 2;
                                break;
                            case "zl":
                                barcode_type = 1;
                                break;
                            case "zl-je":
                                barcode_type = 4;
                                break;
                            case "zl dj":
                            case "zl-dj":
                                barcode_type = 5;
                                break;
                            case "dj-zl":
                                barcode_type = 6;
                                break;
                            case "je-zl":
                                barcode_type = 3;
                                break;
                        }
                        list.Add(new Ts_Local() { bm = "barcode_type", value = barcode_type.ToString() });
                        stringBuilder.Append("barcode_type [" + parm.parmcode + ":" + parm.parmvalue + "]");
                        break;
                    // Uses the same mapping as dzc_fs but writes barcode_type2, has no "zl dj"
                    // variant, and defaults to 0 when nothing matches.
                    case "dzc_fs2":
                        int barcode_type2 = 0;
                        switch (parm.parmvalue)
                        {
                            case "je":
                                barcode_type2 = 2;
                                break;
                            case "zl":
                                barcode_type2 = 1;
                                break;
                            case "zl-je":
                                barcode_type2 = 4;
                                break;
                            case "zl-dj":
                                barcode_type2 = 5;
                                break;
                            case "dj-zl":
                                barcode_type2 = 6;
                                break;
                            case "je-zl":
                                barcode_type2 = 3;
                                break;


                        }
                        list.Add(new Ts_Local() { bm = "barcode_type2", value = barcode_type2.ToString() });
                        stringBuilder.Append("barcode_type2 [" + parm.parmcode + ":" + parm.parmvalue + "]");
                        break;

                    // "day" gives billnumberrule "1", and every other value gives "0". This row is
                    // saved but not added to the log text.
                    case "dhlsgz":
                        string bm = parm.parmvalue == "day" ? "1" : "0";
                        var local = new Ts_Local() { bm = "billnumberrule", value = bm };
                        list.Add(local);
                        break;
                    // Value "1", or any unmatched value, keeps dzc_zl_scale "0" with empty unit
                    // texts. Value "2" gives dzc_zl_scale "1" with show_dw "斤" and unit "0". Value
                    // "3" gives dzc_zl_scale "1" with show_dw "500g" and unit "1".
                    case "conver_units":

                        var conver_units = "0";
                        var show = "";
                        var show_unit = "";
                        if (parm.parmvalue == "1")
                        {
                            conver_units = "0";
                            show = "";
                            show_unit = "";
                        }
                        else if (parm.parmvalue == "2")
                        {
                            conver_units = "1";
                            show = "斤";
                            show_unit = "0";
                        }
                        else if (parm.parmvalue == "3")
                        {
                            conver_units = "1";
                            show = "500g";
                            show_unit = "1";
                        }

                        list.Add(new Ts_Local() { bm = "dzc_zl_scale", value = conver_units });
                        list.Add(new Ts_Local() { bm = "show_dw", value = show });

                        // The AI ini is written only when an "AI" folder exists under the
                        // application base directory. show_unit goes only to that file, never to
                        // Ts_Local, and this case adds nothing to the log text.
                        string paramPath = AppDomain.CurrentDomain.BaseDirectory + @"AI";
                        if (Directory.Exists(paramPath))
                        {
                            IniUtil iniUtil = new IniUtil(AppDomain.CurrentDomain.BaseDirectory + @"AI\Config\Setting.ini");
                            iniUtil.SetValue("Parameter", "conver_units", conver_units);
                            iniUtil.SetValue("Parameter", "unit", show_unit);
                        }


                        break;
                    // Codes "0" through "19" map to fixed symbols, and any other value is used as
                    // the symbol text itself. For example, "5" gives "$" and "CHF" stays "CHF".
                    case "pos_currency_symbol":
                        string pos_currency_symbol = "";
                        switch (parm.parmvalue)
                        {
                            case "0":
                                pos_currency_symbol = "";
                                break;
                            case "1":
                                pos_currency_symbol = "￥";
                                break;
                            case "2":
                                pos_currency_symbol = "NT$";
                                break;
                            case "3":
                                pos_currency_symbol = "HK$";
                                break;
                            case "4":
                                pos_currency_symbol = "MOP";
                                break;
                            case "5":
                                pos_currency_symbol = "$";
                                break;
                            case "6":
                                pos_currency_symbol = "€";
                                break;
                            case "7":
                                pos_currency_symbol = "£";
                                break;
                            case "8":
                                pos_currency_symbol = "Ұ";
                                break;
                            case "9":
                                pos_currency_symbol = "R$";
                                break;
                            case "10":
                                pos_currency_symbol = "Rs";
                                break;
                            case "11":
                                pos_currency_symbol = "A$";
                                break;
                            case "12":
                                pos_currency_symbol = "C$";
                                break;
                            case "13":
                                pos_currency_symbol = "S$";
                                break;
                            case "14":
                                pos_currency_symbol = "₩";
                                break;
                            case "15":
                                pos_currency_symbol = "฿";
                                break;
                            case "16":
                                pos_currency_symbol = "₫";
                                break;
                            case "17":
                                pos_currency_symbol = "₽";
                                break;
                            case "18":
                                pos_currency_symbol = "XOF";
                                break;
                            case "19":
                                pos_currency_symbol = "OMR";
                                break;
                            default:
                                pos_currency_symbol = parm.parmvalue;
                                break;
                        }
                        list.Add(new Ts_Local() { bm = "money_symbol", value = pos_currency_symbol });
                        stringBuilder.Append("money_symbol [" + parm.parmcode + ":" + parm.parmvalue + "]");
                        break;

                    // Every remaining code is looked up in Parm_Pos_Code to get its local bm, and
                    // the value is copied verbatim.
                    default:
                        //导入配置表对应的参数如果找不到就不用做操作直接掉过
                        if (!Parm_Pos_Code.ContainsKey(parm.parmcode))
                            break;

                        string bm0 = Parm_Pos_Code[parm.parmcode].ToString();
                        list.Add(new Ts_Local() { bm = bm0, value = parm.parmvalue });
                        stringBuilder.Append(bm0 + " [" + parm.parmcode + ":" + parm.parmvalue + "]");
                        break;
                }
            }
            // Saves through a new Ts_LocalBLL, so ts_locals is cleared here too. An empty list is
            // still passed to Add, and the summary is logged only when Add returns more than 0.
            if (new Ts_LocalBLL().Add(list) > 0)
                Log.Info(stringBuilder.ToString());
        }







    }
}
