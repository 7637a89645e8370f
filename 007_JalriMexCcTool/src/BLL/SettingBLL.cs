/*
 * Provides settings-related operations on a BaseBLL: checking a remote platform URL, and one-time
 * setup of local scale data. SetNetPosInitData first restores any missing scale driver files into
 * the Cache folder, using FindFileInCurrentDirectory to locate a source copy. It then refreshes an
 * ini value on every call. On first run only, it exports product and scale-address rows to JSON
 * files and copies several UI settings into the shared ini. A NETPOS flag written last marks that
 * first-run work as finished.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;

namespace JalriMex.CcTool.BLL
{
    public class SettingBLL : BaseBLL, ISettingBLL
    {
        /// <summary>
        /// Sends an empty form to the IsPlatform endpoint under ht["Url"] and returns whatever
        /// DoPost yields; a missing Url key gives an empty prefix, so the bare path
        /// "/Manager/IsPlatform" is posted.
        /// </summary>
        public BaseResult GetPlatform(Hashtable ht)
        {
            BaseResult result = new BaseResult();
            try
            {
                Dictionary<string, string> dictionary = new Dictionary<string, string>();
                string text = ht["Url"]?.ToString() ?? "";
                result = DoPost<BaseResult>(text + "/Manager/IsPlatform", dictionary, true);
            }
            catch (Exception ex)
            {
                // If DoPost throws, result is still the fresh BaseResult created above, so the
                // returned message holds only the prefixed exception text.
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("GetPlatform=>" + ex.Message);
                return result;
            }
            return result;
        }

        public void SetNetPosInitData()
        {
            try
            {
                string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
                // Destination paths the scale integrations expect; the DH and DH_en folders share
                // file names, so a copy sitting in one can be found as the source for the other.
                List<string> list = new List<string>
                {
                    baseDirectory + "Cache\\Dll\\SCALE\\DH\\DHDATASEND.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\DH\\dhplunet.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\DH\\DhScalePluNet.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\DH_en\\DHDATASEND.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\DH_en\\dhplunet.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\DH_en\\DhScalePluNet.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\DJ\\AclasSDK.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\HH\\TransferScale.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\HH\\TransferScale.lib",
                    baseDirectory + "Cache\\Dll\\SCALE\\RD\\rtscaledrv.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\RD\\SYSTEM.CFG",
                    baseDirectory + "Cache\\Dll\\SCALE\\SG110\\digicon.exe",
                    baseDirectory + "Cache\\Dll\\SCALE\\SG110\\plu_template.json",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\CheckOnline.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\DeviceExplore.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\Framework.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\mfc100.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\msvcp100.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\msvcr100.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\MTCommonScaleAPI.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\MTConfiguration.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\MTEncrypt.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\MTLogger.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\MTScaleAPI.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\MTScalebCom.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\MTScalebTwin.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\MTScaleCaesar.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\MTScaleI15.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\MTScaleKey.config",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\MTScaleKeyData.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\MTScaleRL00.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\MTSTDData.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\MTXML.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\MTZip.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\Platform.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\TestDll.exe",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\TransferData.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\TLDNEW\\TransferEth.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\SH\\DB3API.dll",
                    baseDirectory + "Cache\\Dll\\SCALE\\YS\\JHScale.dll"
                };
                foreach (string item in list)
                {
                    // Each file gets its own try so that one failed copy or directory creation is
                    // logged and the remaining files are still processed.
                    try
                    {
                        // Files already in place are never replaced, so this step only fills gaps
                        // and does no updating.
                        if (File.Exists(item))
                        {
                            continue;
                        }
                        string fileName = Path.GetFileName(item);
                        if (string.IsNullOrEmpty(fileName))
                        {
                            continue;
                        }
                        string text = FindFileInCurrentDirectory(fileName);
                        if (text == null)
                        {
                            Log.Info("在程序目录中未找到文件: " + fileName);
                            continue;
                        }
                        string directoryName = Path.GetDirectoryName(item);
                        if (!Directory.Exists(directoryName))
                        {
                            Directory.CreateDirectory(directoryName);
                            Log.Info("创建目录: " + directoryName);
                        }
                        // The destination was just checked to be absent, so overwrite only matters
                        // if the file appears between that check and the copy.
                        File.Copy(text, item, overwrite: true);
                        Log.Info("文件复制成功: " + text + " -> " + item);
                    }
                    catch (Exception ex)
                    {
                        Log.Info("处理文件 " + item + " 时发生错误: " + ex.Message);
                    }
                }
                // SENDTJ is refreshed from ts_local on every call, because it is set before the
                // NETPOS guard that ends later calls.
                string value = Convert.ToString(DAL.Get("select value from ts_local where bm='base_tj_scale'"));
                BaseUtil.ini.SetValue("REMEMBER", "SENDTJ", value);
                // Once NETPOS is DONE, the exports and settings copies below are skipped; the flag
                // is written only at the very end, so an exception anywhere before that leaves it
                // unset and the whole block runs again next time.
                if (BaseUtil.ini.GetValue("REMEMBER", "NETPOS") == "DONE")
                {
                    return;
                }
                // LEFT JOIN keeps every tb_dzc row even without a matching product, in which case
                // the sp columns such as plu, barcode and mc come back null.
                IEnumerable<Tb_Shopsp> enumerable = DAL.QueryList<Tb_Shopsp>("SELECT db.id id, db.zh spzh, db.rj rj, sp.barcode plu, sp.barcode barcode, sp.bm bm, db.pz tare, sp.mc mc, sp.zjm zjm, sp.dw, sp.gg gg, db.ccj dj_ls, db.dj_tj dj_tj, sp.dj_ls dj_yj, db.mc_spfl mc_spfl, db.yxq yxq, sp.cd cd, sp.flag_czfs flag_czfs,db.flag_czfs mc_czfs, db.bz bz FROM tb_dzc db LEFT JOIN tb_shopsp sp ON db.id = sp.id");
                TextUtil.WriteToFile(DirUtil.ItemsDir + "items_cc.json", Utility.JsonConvert.SerializeObject(enumerable));
                // Supplier codes in pp are mapped to short brand codes; any value not listed
                // yields the literal string 'NULL', not a database null.
                IEnumerable<Ts_IpAddress> enumerable2 = DAL.QueryList<Ts_IpAddress>("SELECT id, zh as bm_zh,xcrj xcrj_str, xingh as bm_type, cm as name, ip, port, ( CASE WHEN pp = 'A001' THEN 'DH' WHEN pp = 'A005' THEN 'DJ' WHEN pp = 'A006' THEN 'DJ' WHEN pp = 'A010' THEN 'SH' WHEN pp = 'A013' THEN 'TLDNew' WHEN pp = 'A014' THEN 'TLDNew' WHEN pp = 'A015' THEN 'YS' WHEN pp = 'A016' THEN 'RD' WHEN pp = 'A017' THEN 'HH' WHEN pp = 'A017' THEN 'HH' WHEN pp = 'SM110' THEN 'SM110' WHEN pp = 'SM110N' THEN 'SM110N' WHEN pp = 'SM120' THEN 'SM120' ELSE 'NULL' END ) as bm_dzc FROM tb_dzc_address");
                foreach (Ts_IpAddress item2 in enumerable2)
                {
                    // These edits are made on the loaded objects before they are serialized below.
                    // A type of "X" becomes "tldX".
                    if (!string.IsNullOrEmpty(item2.bm_type))
                    {
                        item2.bm_type = "tld" + item2.bm_type;
                    }
                    if (!string.IsNullOrEmpty(item2.xcrj_str))
                    {
                        // xcrj becomes true only for the exact string "1". A value such as "0" or
                        // "true" gives false, and a null or empty string leaves xcrj at whatever
                        // default the model has.
                        item2.xcrj = item2.xcrj_str == "1";
                    }
                }
                // Takes spzh from the last product row in query order, which the SQL does not fix;
                // with no rows it is null, and that null is what gets stored as SPGROUP.
                string spzh = enumerable.LastOrDefault()?.spzh;
                TextUtil.WriteToFile(DirUtil.IPConfig, Utility.JsonConvert.SerializeObject(enumerable2));
                BaseUtil.ini.SetValue("REMEMBER", "SPGROUP", spzh);
                // Copies three values from UISetting.ini into the shared ini under different
                // section and key names, which other readers of those keys depend on.
                IniUtil iniUtil = new IniUtil(DirUtil.BaseDirectory + "UISetting.ini");
                string value2 = iniUtil.GetValue("UISetting", "transfer_bs");
                BaseUtil.ini.SetValue("PRODUCT", "DZCBS", value2);
                string value3 = iniUtil.GetValue("UISetting", "transfer_gj");
                BaseUtil.ini.SetValue("REMEMBER", "CONVERTTOKG", value3);
                string value4 = iniUtil.GetValue("dzc", "encoding");
                BaseUtil.ini.SetValue("PRODUCT", "dzcenc", value4);
                BaseUtil.ini.SetValue("REMEMBER", "NETPOS", "DONE");
            }
            catch (Exception ex2)
            {
                Log.Info("SetNetPosInitData=>" + ex2.Message);
            }
        }

        /// <summary>
        /// Returns the first match for fileName, searching the Ref folder tree first and then the
        /// whole base directory tree, which includes Ref again. It returns null when nothing
        /// matches.
        /// </summary>
        private string FindFileInCurrentDirectory(string fileName)
        {
            try
            {
                // 先在Ref目录下查找
                string refDirectory = DirUtil.BaseDirectory + "Ref\\";
                if (Directory.Exists(refDirectory))
                {
                    // fileName is used as the search pattern, so it matches by exact name here
                    // because none of the listed names contain wildcard characters.
                    string[] refFiles = Directory.GetFiles(refDirectory, fileName, SearchOption.AllDirectories);
                    if (refFiles.Length > 0)
                    {
                        return refFiles[0];
                    }
                }
                
                // 如果Ref目录没找到，再在当前程序目录查找
                string[] files = Directory.GetFiles(DirUtil.BaseDirectory, fileName, SearchOption.AllDirectories);
                if (files.Length > 0)
                {
                    return files[0];
                }
            }
            catch
            {
            }
            return null;
        }
    }
}
