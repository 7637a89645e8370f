/*
 * Sends items to a networked scale through the native MTScaleAPI library by writing a chain of XML
 * files and then polling the task until it completes or fails. Send keeps only items with short
 * numeric barcodes, splits them into pages and calls Write_xml once per page. Each call rebuilds
 * the MTScale temp folder with Data.xml, Command.xml, ScaleList.xml and Task.xml, which refer to
 * one another by file name, and hands Task.xml to ExecuteTask. Once every page succeeds,
 * Write_hot_key_xml pushes preset keys the same way from a HotKey subfolder, if the address has
 * xcrj set. Export mode stops after Data.xml and returns its path without contacting the scale.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using static JalriMex.CcTool.Model.Enums;
using JalriMex.CcTool.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

using System.Runtime.InteropServices;

namespace JalriMex.CcTool.BLL
{
    public class ScaleModelTldNewBLL : BaseBLL, IScaleModelBaseBLL
    {
        public event MessagedHandle MessageChange;
        /// <summary>
        /// The path is relative, so the DLL is looked up from the process working directory; all
        /// three imports below use ANSI strings and stdcall.
        /// </summary>
        private const string LibraryName = "cache\\dll\\scale\\tldnew\\MTScaleAPI.dll";

        /// <summary>
        /// Starts the task described in the input file and writes its outcome to the output file;
        /// ExecuteTask passes bSynch false and then polls with QueryTask.
        /// </summary>
        [DllImport(LibraryName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern bool ExecuteTaskInFile(string szTaskID, string szInputFile, string szOutputFile, Boolean bSynch);

        /// <summary>
        /// Returns a native string buffer, which the caller must release with Free once it has
        /// copied the string.
        /// </summary>
        [DllImport(LibraryName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern IntPtr QueryTask(string szInput);

        [DllImport(LibraryName, CharSet = CharSet.Ansi, CallingConvention = CallingConvention.StdCall)]
        public static extern void Free(IntPtr p);


        public BaseResult Send(Hashtable ht)
        {
            BaseResult result = new BaseResult()
            {
                Success = false,
                Message = new List<string> { "下传失败" }
            };

            try
            {
                Ts_IpAddress ips = (Ts_IpAddress)ht["ips"];
                List<Tb_Shopsp> hps = (List<Tb_Shopsp>)ht["items"];
                string filepath = DirUtil.TempDir;
                string czbs = BaseUtil.ini.GetValue("PRODUCT", "DZCBS");
                if (ht.Contains("dzc_bs"))
                {
                    czbs = ht["dzc_bs"].ToString();
                }

                //测试分页下传
                List<Tb_Shopsp> hps2 = EntityUtil.Mapper<Tb_Shopsp, Tb_Shopsp>(hps);
                List<Tb_Shopsp> hps3 = new List<Tb_Shopsp>();
                foreach (Tb_Shopsp shopsp in hps2)
                {
                    // plu is filled in before the barcode may be padded below, so a barcode "123"
                    // with no plu ends up with plu "123" and barcode "00123".
                    if (string.IsNullOrEmpty(shopsp.plu))
                    {
                        shopsp.plu = shopsp.barcode;
                    }
                    string bm = shopsp.barcode;
                    // Only barcodes of up to 6 characters that parse to a positive int are kept.
                    // Codes shorter than 5 are zero-padded to 5 first, and 7-character or longer
                    // codes are skipped. For example, "123" becomes "00123" and is kept, "01234"
                    // parses to 1234 and is kept, "00000" parses to 0 and is dropped, and "12a45"
                    // fails to parse and is dropped.
                    if (!string.IsNullOrEmpty(bm) && bm.Length <= 7)
                    {
                        if (bm.Length <= 6)
                        {
                            if (bm.Length < 5)
                            {
                                bm = bm.PadLeft(5, '0');
                            }
                            int.TryParse(bm, out int codetemp);
                            if (codetemp > 0)
                            {
                                shopsp.barcode = bm;
                                hps3.Add(shopsp);
                            }
                        }
                    }
                }

                bool export = false;
                if (ht.ContainsKey("export"))
                {
                    export = true;
                }

                // A PAGESIZE setting that is missing, non-numeric, zero or negative falls back to
                // 500 items per page.
                int pageSize = 0;
                int.TryParse(BaseUtil.ini.GetValue("PRODUCT", "PAGESIZE"), out pageSize);
                if (pageSize <= 0)
                {
                    pageSize = 500;
                }

                var total = hps3.Count;
                // Export must produce a single Data.xml, so the page size grows to the item count;
                // otherwise each page would replace the previous export file.
                if (export && total > pageSize)
                {
                    pageSize = total;
                }
                // For example, 1203 kept items with a page size of 500 give 3 pages of 500, 500
                // and 203. With no kept items, pages is 0, the loop does not run and result stays
                // the initial failure.
                var pages = (int)Math.Ceiling((double)total / pageSize);
                for (int page = 0; page < pages; page++)
                {
                    // Each Write_xml call deletes and rebuilds the MTScale folder, so pages are
                    // sent one at a time and in order, and result always holds the outcome of the
                    // latest page.
                    List<Tb_Shopsp> list = hps3.Skip(page * pageSize).Take(pageSize).ToList();
                    result = Write_xml(ips, list, czbs, export);
                    var msg = $"正在传输第{page + 1}页，共{pages}页数，总条数{total}";
                    Log.Info(msg);
                    // The first failed page stops the whole send, although earlier pages have
                    // already gone to the scale; the items of the failing page are logged as JSON.
                    if (!result.Success)
                    {
                        Log.Info("传秤失败=>" + JsonConvert.SerializeObject(list));
                        MessageChange?.Invoke(result.Message.FirstOrDefault());
                        return result;
                    }
                    // Reports progress after each successful page, for example page 2 of 3 with
                    // 1203 items in total.
                    MessageChange?.Invoke(msg);
                }

                // In export mode all kept items go into one page, so Data.xml holds every kept
                // item. The returned Data path comes from Write_xml.
                if (export)
                {
                    // In export mode, result is Write_xml's export result, which holds the
                    // Data.xml path; this step replaces its message list with the export message.
                    result.Message.Clear();
                    result.Message.Add("导出成功");
                    return result;
                }

                // Hot keys are sent once, for all kept items, and only after every page has
                // succeeded; their result does not change what Send returns.
                if (result.Success)
                {
                    Write_hot_key_xml(ips, hps3);
                }
            }
            catch (Exception ex)
            {
                // An exception returns whatever result holds at that point, either the initial
                // failure or the last page's result, and does not raise MessageChange.
                Log.Info("Exception=>" + ex.Message);
                return result;
            }

            // Reports the final message, such as "托利多传秤成功" from the last page's ExecuteTask.
            MessageChange?.Invoke(result.Message.FirstOrDefault());

            return result;
        }

        /// <summary>
        /// 小秤需要创建的文件有
        /// Command.xml写入命令文件
        /// Data.xml数据文件，插入需要更新的数据
        /// ScaleList.xml比秤列表文件，对秤进行更新或创建
        /// Task.xml创建执行计划
        /// TaskResult.xml结果文件，获取计划的执行结果
        /// </summary>
        /// <param name="ips"></param>
        /// <param name="shopsps"></param>
        /// <returns></returns>
        private BaseResult Write_xml(Ts_IpAddress ips, List<Tb_Shopsp> shopsps, string czbs, bool export = false)
        {
            // Every file for one call lives in this folder and refers to the others by bare file
            // name, so they must stay together; the folder is deleted first so that no file from
            // an earlier page or hot key send survives.
            string tempFilePath = $"{DirUtil.TempDir}MTScale\\";
            // The same new id is written into Task.xml and is used by ExecuteTask to poll this
            // task.
            string task_id = Guid.NewGuid().ToString();

            if (Directory.Exists(tempFilePath))
            { Directory.Delete(tempFilePath, true); }

            if (!Directory.Exists(tempFilePath))
            {
                Directory.CreateDirectory(tempFilePath);
            }

            // The library's Data, Log and LogConfigs folders under TldNewDir are removed before
            // every page.
            string d_filepath = $"{DirUtil.TldNewDir}Data";
            string l_filepath = $"{DirUtil.TldNewDir}Log";
            string ld_filepath = $"{DirUtil.TldNewDir}LogConfigs";
            if (Directory.Exists(d_filepath))
            { Directory.Delete(d_filepath, true); }
            if (Directory.Exists(l_filepath))
            { Directory.Delete(l_filepath, true); }
            if (Directory.Exists(ld_filepath))
            { Directory.Delete(ld_filepath, true); }

            string data_filepath = $"{tempFilePath}Data.xml";
            string com_filepath = $"{tempFilePath}Command.xml";
            string sl_filepath = $"{tempFilePath}ScaleList.xml";
            string task_filepath = $"{tempFilePath}Task.xml";
            string result_filepath = $"{tempFilePath}TaskResult.xml";

            XmlDocument doc0 = new XmlDocument();
            doc0.AppendChild(doc0.CreateXmlDeclaration("1.0", "UTF-8", null));
            var elem_Data = doc0.CreateElement("Data");
            doc0.AppendChild(elem_Data);
            for (int i = 0; i < shopsps.Count; i++)
            {// 设置所有商品

                // Weighed items (flag_czfs 1) use "500g" when dw is "500g" or "斤" and "KGM"
                // otherwise, and all other items are sold by piece as "PCS" with the unit label
                // "个". For example, flag_czfs 1 with dw " 斤 " trims to "斤" and gives "500g".
                string zllx = (shopsps[i].dw ?? "").Trim();
                string zlbs = "KGM";
                if (shopsps[i].flag_czfs == 1)
                {
                    if (zllx == "500g" || zllx == "斤")
                    {
                        zlbs = "500g";
                    }
                    else
                    {
                        zlbs = "KGM";
                    }
                }
                else
                {
                    zlbs = "PCS";
                }

                // Under PTYPE.BSJ the dj_tj price is sent, and in every other mode dj_ls;
                // decimal.ToString() formats with the current culture.
                decimal dj = PUtil.TYPE == PTYPE.BSJ ? shopsps[i].dj_tj : shopsps[i].dj_ls;

                var elem_Item = doc0.CreateElement("Item");
                elem_Data.AppendChild(elem_Item);

                // plu is written both as the PLU and as the only alternative item id.
                var elem_PLU = doc0.CreateElement("PLU");
                elem_PLU.InnerText = Convert.ToString(shopsps[i].plu);
                elem_Item.AppendChild(elem_PLU);

                var elem_AlternativeItemIDs = doc0.CreateElement("AlternativeItemIDs");
                var elem_AlternativeItemID = doc0.CreateElement("AlternativeItemID");
                elem_Item.AppendChild(elem_AlternativeItemIDs);
                elem_AlternativeItemIDs.AppendChild(elem_AlternativeItemID);
                elem_AlternativeItemID.InnerText = Convert.ToString(shopsps[i].plu);

                var elem_Dates = doc0.CreateElement("Dates");
                var elem_Dateoffset = doc0.CreateElement("Dateoffset");
                elem_Item.AppendChild(elem_Dates);
                elem_Dates.AppendChild(elem_Dateoffset);
                elem_Dateoffset.SetAttribute("Type", "SellBy");
                elem_Dateoffset.SetAttribute("UnitOfOffset", "day");
                elem_Dateoffset.SetAttribute("PrintFormat", "Days");
                elem_Dateoffset.SetAttribute("PrintEnabled", "true");
                // yxq goes out as the sell-by offset, counted in days.
                elem_Dateoffset.InnerText = shopsps[i].yxq.ToString() ?? "";

                var elem_Descriptions = doc0.CreateElement("Descriptions");
                var elem_Description = doc0.CreateElement("Description");
                elem_Item.AppendChild(elem_Descriptions);
                elem_Descriptions.AppendChild(elem_Description);
                elem_Description.SetAttribute("ID", "0");
                elem_Description.SetAttribute("Language", "zho");
                elem_Description.SetAttribute("Type", "ItemName");
                elem_Description.InnerText = Convert.ToString(shopsps[i].mc);

                // Index 0 carries the item's price with override and discount off; index 1 is a
                // fixed "0.00" entry with both flags on.
                var elem_ItemPrices = doc0.CreateElement("ItemPrices");
                var elem_ItemPrice = doc0.CreateElement("ItemPrice");
                elem_Item.AppendChild(elem_ItemPrices);
                elem_ItemPrices.AppendChild(elem_ItemPrice);
                elem_ItemPrice.SetAttribute("Index", "0");
                elem_ItemPrice.SetAttribute("UnitOfMeasureCode", zlbs);
                elem_ItemPrice.SetAttribute("PriceOverrideFlag", "false");
                elem_ItemPrice.SetAttribute("DiscountFlag", "false");
                elem_ItemPrice.SetAttribute("Quantity", "0");
                elem_ItemPrice.SetAttribute("Currency", "CNY");
                if (zlbs == "PCS")
                {
                    elem_ItemPrice.SetAttribute("UnitDes", "个");
                }

                elem_ItemPrice.InnerText = dj.ToString();
                var elem_ItemPrice2 = doc0.CreateElement("ItemPrice");
                elem_ItemPrices.AppendChild(elem_ItemPrice2);
                elem_ItemPrice2.SetAttribute("Index", "1");
                elem_ItemPrice2.SetAttribute("UnitOfMeasureCode", zlbs);
                elem_ItemPrice2.SetAttribute("PriceOverrideFlag", "true");
                elem_ItemPrice2.SetAttribute("DiscountFlag", "true");
                elem_ItemPrice2.SetAttribute("Quantity", "0");
                elem_ItemPrice2.SetAttribute("Currency", "CNY");
                if (zlbs == "PCS")
                {
                    elem_ItemPrice2.SetAttribute("UnitDes", "个");
                }

                elem_ItemPrice2.InnerText = "0.00";

                var elem_LabelFormats = doc0.CreateElement("LabelFormats");
                var elem_LabelFormatID = doc0.CreateElement("LabelFormatID");
                elem_Item.AppendChild(elem_LabelFormats);
                elem_LabelFormats.AppendChild(elem_LabelFormatID);
                elem_LabelFormatID.SetAttribute("Index", "0");
                elem_LabelFormatID.InnerText = "0";
            }
            // Data.xml中保存数据
            doc0.Save(data_filepath);

            // Export returns after Data.xml alone: Command.xml, ScaleList.xml and Task.xml are not
            // written and the scale is not contacted.
            if (export)
            {
                return new BaseResult()
                {
                    Data = data_filepath,
                    Success = true,
                };
            }

            // Command.xml中保存命令
            XmlDocument doc1 = new XmlDocument();
            doc1.AppendChild(doc1.CreateXmlDeclaration("1.0", "UTF-8", null));
            var elem_Commands = doc1.CreateElement("Commands");
            doc1.AppendChild(elem_Commands);
            var elem_Command1 = doc1.CreateElement("Command");
            elem_Commands.AppendChild(elem_Command1);
            var elem_CommandText = doc1.CreateElement("CommandText");
            elem_Command1.AppendChild(elem_CommandText);
            elem_CommandText.InnerText = "Item";
            var elem_CommandID = doc1.CreateElement("CommandID");
            elem_Command1.AppendChild(elem_CommandID);
            // A fresh command id is generated for every page.
            elem_CommandID.InnerText = Guid.NewGuid().ToString();
            var elem_Control = doc1.CreateElement("Control");
            elem_Command1.AppendChild(elem_Control);
            elem_Control.InnerText = "Update";
            var elem_ClearData = doc1.CreateElement("ClearData");
            elem_Command1.AppendChild(elem_ClearData);
            elem_ClearData.InnerText = "false";
            var elem_DataFile = doc1.CreateElement("DataFile");
            elem_Command1.AppendChild(elem_DataFile);
            // DataFile names Data.xml relative to the folder, which ties the command to the item
            // data.
            elem_DataFile.InnerText = "Data.xml";
            doc1.Save(com_filepath);

            // ScaleList.xml中保存比秤设置
            XmlDocument doc2 = new XmlDocument();
            doc2.AppendChild(doc2.CreateXmlDeclaration("1.0", "UTF-8", null));
            var elem_Devices = doc2.CreateElement("Devices");
            doc2.AppendChild(elem_Devices);
            var elem_Scale = doc2.CreateElement("Scale");
            elem_Devices.AppendChild(elem_Scale);
            var elem_DeviceID = doc2.CreateElement("DeviceID");
            elem_DeviceID.InnerText = (1).ToString();
            elem_Scale.AppendChild(elem_DeviceID);
            var elem_ScaleNo = doc2.CreateElement("ScaleNo");
            elem_ScaleNo.InnerText = (1).ToString();
            elem_Scale.AppendChild(elem_ScaleNo);
            var elem_ScaleType = doc2.CreateElement("ScaleType");
            // ScaleType is bm_type with every "tld" substring removed, matched case-sensitively,
            // so "tldabc" becomes "abc"; a null or empty bm_type sends "Unknown".
            elem_ScaleType.InnerText = String.IsNullOrEmpty(ips.bm_type) ? "Unknown" : ips.bm_type.Replace("tld", "").ToString();
            elem_Scale.AppendChild(elem_ScaleType);
            var elem_ConnectType = doc2.CreateElement("ConnectType");
            elem_ConnectType.InnerText = "Network";
            elem_Scale.AppendChild(elem_ConnectType);
            var elem_ConnectParams = doc2.CreateElement("ConnectParams");
            elem_Scale.AppendChild(elem_ConnectParams);
            var elem_NetworkParams = doc2.CreateElement("NetworkParams");
            elem_ConnectParams.AppendChild(elem_NetworkParams);
            elem_NetworkParams.SetAttribute("Address", ips.ip);
            elem_NetworkParams.SetAttribute("Port", ips.port);
            var elem_DecimalDigits = doc2.CreateElement("DecimalDigits");
            elem_DecimalDigits.InnerText = "2";
            elem_Scale.AppendChild(elem_DecimalDigits);
            var elem_Enabled = doc2.CreateElement("Enabled");
            elem_Enabled.InnerText = "true";
            elem_Scale.AppendChild(elem_Enabled);
            var elem_DataFile_Scale = doc2.CreateElement("DataFile");
            // The scale entry points to Command.xml, and Task.xml below points to ScaleList.xml.
            // This completes the chain from Task.xml through ScaleList.xml and Command.xml to
            // Data.xml.
            elem_DataFile_Scale.InnerText = "Command.xml";
            elem_Scale.AppendChild(elem_DataFile_Scale);
            doc2.Save(sl_filepath);

            // Task.xml中保存计划
            XmlDocument doc3 = new XmlDocument();
            doc3.AppendChild(doc3.CreateXmlDeclaration("1.0", "UTF-8", null));
            var elem_MTTask = doc3.CreateElement("MTTask");
            doc3.AppendChild(elem_MTTask);
            var elem_TaskID = doc3.CreateElement("TaskID");
            elem_TaskID.InnerText = task_id;
            elem_MTTask.AppendChild(elem_TaskID);
            var elem_TaskType = doc3.CreateElement("TaskType");
            elem_TaskType.InnerText = "0";
            elem_MTTask.AppendChild(elem_TaskType);
            var elem_DataFile_Task = doc3.CreateElement("DataFile");
            elem_DataFile_Task.InnerText = "ScaleList.xml";
            elem_MTTask.AppendChild(elem_DataFile_Task);
            doc3.Save(task_filepath);

            // Only the non-export path reaches the native call, and its success or failure becomes
            // the result for this page.
            return ExecuteTask(task_id, tempFilePath);
        }

        /// <summary>
        /// Sends one preset key per item through the same four-file chain as Write_xml, but from
        /// MTScale\HotKey. When the address's xcrj flag is false, it returns success at once and
        /// writes nothing.
        /// </summary>
        private BaseResult Write_hot_key_xml(Ts_IpAddress ips, List<Tb_Shopsp> shopsps)
        {
            BaseResult result = new BaseResult();

            bool can_send = false;
            if (ips.xcrj)
            {
                can_send = true;
            }
            if (!can_send)
            {
                result.Success = true;
                return result;
            }

            string tempFilePath = $"{DirUtil.TempDir}MTScale\\HotKey\\";
            string task_id = Guid.NewGuid().ToString();

            if (!Directory.Exists(tempFilePath))
            {
                Directory.CreateDirectory(tempFilePath);
            }
            string data_filepath = $"{tempFilePath}Data.xml";
            string com_filepath = $"{tempFilePath}Command.xml";
            string sl_filepath = $"{tempFilePath}ScaleList.xml";
            string task_filepath = $"{tempFilePath}Task.xml";

            // Unlike Write_xml, this deletes only its five known files rather than the whole
            // folder; the next Write_xml call removes this subfolder along with MTScale.
            if (File.Exists(data_filepath))
            {
                File.Delete(data_filepath);
            }

            if (File.Exists(com_filepath))
            {
                File.Delete(com_filepath);
            }

            if (File.Exists(sl_filepath))
            {
                File.Delete(sl_filepath);
            }

            if (File.Exists(task_filepath))
            {
                File.Delete(task_filepath);
            }

            string result_filepath = $"{tempFilePath}TaskResult.xml";
            if (File.Exists(result_filepath))
            {
                File.Delete(result_filepath);
            }

            XmlDocument doc0 = new XmlDocument();
            doc0.AppendChild(doc0.CreateXmlDeclaration("1.0", "UTF-8", null));
            var elem_Data = doc0.CreateElement("Data");
            // All keys go into one PresetDefinition that holds a single PresetPage with ID 1.
            var elem_PresetDefinition = doc0.CreateElement("PresetDefinition");
            elem_Data.AppendChild(elem_PresetDefinition);
            doc0.AppendChild(elem_Data);
            var elem_PresetPage = doc0.CreateElement("PresetPage");
            var elem_ID = doc0.CreateElement("ID");
            elem_PresetDefinition.AppendChild(elem_PresetPage);
            elem_PresetPage.AppendChild(elem_ID);
            elem_ID.InnerText = "1";

            for (int i = 0; i < shopsps.Count; i++)
            {// 设置组合键
                string rj = shopsps[i].rj ?? "";

                // Every key is placed on page 1 at row 1, column 1 and level 1, and points to the
                // item's plu; the key number comes from rj, and a null rj is sent as an empty
                // value.
                var elem_PresetKey = doc0.CreateElement("PresetKey");
                elem_PresetDefinition.AppendChild(elem_PresetKey);

                var elem_PageID = doc0.CreateElement("PageID");
                elem_PresetKey.AppendChild(elem_PageID);
                elem_PageID.InnerText = "1";

                var elem_Type = doc0.CreateElement("Type");
                elem_PresetKey.AppendChild(elem_Type);
                elem_Type.InnerText = "PLU";

                var elem_Row = doc0.CreateElement("Row");
                elem_PresetKey.AppendChild(elem_Row);
                elem_Row.InnerText = "1";

                var elem_Column = doc0.CreateElement("Column");
                elem_PresetKey.AppendChild(elem_Column);
                elem_Column.InnerText = "1";

                var elem_Level = doc0.CreateElement("Level");
                elem_PresetKey.AppendChild(elem_Level);
                elem_Level.InnerText = "1";

                var elem_Destination = doc0.CreateElement("Destination");
                elem_PresetKey.AppendChild(elem_Destination);
                elem_Destination.InnerText = Convert.ToString(shopsps[i].plu);
                elem_Destination.SetAttribute("DepartmentID", "0");

                var elem_Title = doc0.CreateElement("Title");
                elem_PresetKey.AppendChild(elem_Title);
                elem_Title.SetAttribute("Language", "zho");
                elem_Title.InnerText = "";

                var elem_KeyNo = doc0.CreateElement("KeyNo");
                elem_PresetKey.AppendChild(elem_KeyNo);
                //这里写入写的组合键
                elem_KeyNo.InnerText = rj;
            }
            // Data.xml中保存数据
            doc0.Save(data_filepath);
            // Command.xml中保存命令
            XmlDocument doc1 = new XmlDocument();
            doc1.AppendChild(doc1.CreateXmlDeclaration("1.0", "UTF-8", null));
            var elem_Commands = doc1.CreateElement("Commands");
            doc1.AppendChild(elem_Commands);
            var elem_Command1 = doc1.CreateElement("Command");
            elem_Commands.AppendChild(elem_Command1);
            // The variable names are swapped here: elem_CommandText creates the CommandID element,
            // set to the fixed "TestCommandID", and elem_CommandID creates CommandText, set to
            // "PresetDefinition".
            var elem_CommandText = doc1.CreateElement("CommandID");
            elem_Command1.AppendChild(elem_CommandText);
            elem_CommandText.InnerText = "TestCommandID";
            var elem_CommandID = doc1.CreateElement("CommandText");
            elem_Command1.AppendChild(elem_CommandID);
            elem_CommandID.InnerText = "PresetDefinition";
            var elem_Control = doc1.CreateElement("Control");
            elem_Command1.AppendChild(elem_Control);
            elem_Control.InnerText = "Update";
            var elem_ClearData = doc1.CreateElement("ClearData");
            elem_Command1.AppendChild(elem_ClearData);
            elem_ClearData.InnerText = "false";
            var elem_DataFile = doc1.CreateElement("DataFile");
            elem_Command1.AppendChild(elem_DataFile);
            elem_DataFile.InnerText = "Data.xml";
            doc1.Save(com_filepath);

            // ScaleList.xml中保存比秤设置
            XmlDocument doc2 = new XmlDocument();
            doc2.AppendChild(doc2.CreateXmlDeclaration("1.0", "UTF-8", null));
            var elem_Devices = doc2.CreateElement("Devices");
            doc2.AppendChild(elem_Devices);
            var elem_Scale = doc2.CreateElement("Scale");
            elem_Devices.AppendChild(elem_Scale);
            var elem_DeviceID = doc2.CreateElement("DeviceID");
            elem_DeviceID.InnerText = (1).ToString();
            elem_Scale.AppendChild(elem_DeviceID);
            var elem_ScaleNo = doc2.CreateElement("ScaleNo");
            elem_ScaleNo.InnerText = (1).ToString();
            elem_Scale.AppendChild(elem_ScaleNo);
            var elem_ScaleType = doc2.CreateElement("ScaleType");
            elem_ScaleType.InnerText = String.IsNullOrEmpty(ips.bm_type) ? "Unknown" : ips.bm_type.Replace("tld", "").ToString();
            elem_Scale.AppendChild(elem_ScaleType);
            var elem_ConnectType = doc2.CreateElement("ConnectType");
            elem_ConnectType.InnerText = "Network";
            elem_Scale.AppendChild(elem_ConnectType);
            var elem_ConnectParams = doc2.CreateElement("ConnectParams");
            elem_Scale.AppendChild(elem_ConnectParams);
            var elem_NetworkParams = doc2.CreateElement("NetworkParams");
            elem_ConnectParams.AppendChild(elem_NetworkParams);
            elem_NetworkParams.SetAttribute("Address", ips.ip.ToString());
            elem_NetworkParams.SetAttribute("Port", ips.port.ToString());
            var elem_DecimalDigits = doc2.CreateElement("DecimalDigits");
            elem_DecimalDigits.InnerText = "2";
            elem_Scale.AppendChild(elem_DecimalDigits);
            var elem_Enabled = doc2.CreateElement("Enabled");
            elem_Enabled.InnerText = "true";
            elem_Scale.AppendChild(elem_Enabled);
            var elem_DataFile_Scale = doc2.CreateElement("DataFile");
            elem_DataFile_Scale.InnerText = "Command.xml";
            elem_Scale.AppendChild(elem_DataFile_Scale);
            doc2.Save(sl_filepath);

            // Task.xml中保存计划
            XmlDocument doc3 = new XmlDocument();
            doc3.AppendChild(doc3.CreateXmlDeclaration("1.0", "UTF-8", null));
            var elem_MTTask = doc3.CreateElement("MTTask");
            doc3.AppendChild(elem_MTTask);
            var elem_TaskID = doc3.CreateElement("TaskID");
            elem_TaskID.InnerText = task_id;
            elem_MTTask.AppendChild(elem_TaskID);
            var elem_TaskType = doc3.CreateElement("TaskType");
            elem_TaskType.InnerText = "0";
            elem_MTTask.AppendChild(elem_TaskType);
            var elem_DataFile_Task = doc3.CreateElement("DataFile");
            elem_DataFile_Task.InnerText = "ScaleList.xml";
            elem_MTTask.AppendChild(elem_DataFile_Task);
            doc3.Save(task_filepath);

            // As in Write_xml, one task id is used both for Task.xml and for polling.
            return ExecuteTask(task_id, tempFilePath);
        }

        /// <summary>
        /// Starts the task in Task.xml without waiting, then polls its status until the library
        /// reports Complete or Error; it returns success only for Complete.
        /// </summary>
        public static BaseResult ExecuteTask(string task_id, string filepath)
        {
            BaseResult result = new BaseResult();
            // If the start call returns false, the method fails at once without polling.
            if (!ExecuteTaskInFile(task_id, $"{filepath}\\Task.xml", $"{filepath}\\TaskResult.xml", false))
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("托利多传秤失败");
                return result;
            }

            // Status query for this task id with TaskType 98; the reply is XML read from
            // MTTaskResult/TaskStatus.
            string jsonStr = $@"<MTTask><TaskID>{task_id}</TaskID><TaskType>98</TaskType></MTTask>";
            // Polls up to 10000 times with a 100 ms sleep after each poll, so giving up takes at
            // least 1000 seconds, about 16.7 minutes. Any status other than Complete or Error, and
            // any reply without TaskStatus, keeps the polling going.
            for (int i = 0; i < 10000; i++)
            {
                IntPtr ptr = QueryTask(jsonStr);
                // The reply is copied into a managed string before Free releases the native
                // buffer, so Free must come after PtrToStringAnsi, and the pointer is not used
                // after that.
                string strPtr = Marshal.PtrToStringAnsi(ptr);
                Free(ptr);
                var d = new XmlDocument();
                // With no resolver set, loading the reply does not fetch external DTDs or
                // entities.
                d.XmlResolver = null;
                d.LoadXml(strPtr);
                if (d.SelectSingleNode("MTTaskResult") != null && d.SelectSingleNode("MTTaskResult").SelectSingleNode("TaskStatus") != null)
                {
                    // Status text is compared ignoring case, so "COMPLETE" and "complete" also
                    // count.
                    if (d.SelectSingleNode("MTTaskResult").SelectSingleNode("TaskStatus").InnerText.Equals("Complete", StringComparison.OrdinalIgnoreCase))
                    {
                        result.Success = true;
                        result.Message.Clear();
                        result.Message.Add("托利多传秤成功");
                        return result;
                    }
                    else if (d.SelectSingleNode("MTTaskResult").SelectSingleNode("TaskStatus").InnerText.Equals("Error", StringComparison.OrdinalIgnoreCase))
                    {
                        result.Success = false;
                        result.Message.Clear();
                        result.Message.Add("托利多传秤失败");
                        return result;
                    }
                }
                System.Threading.Thread.Sleep(100);
            }

            // On timeout the failure text is added without clearing Message first, so it follows
            // whatever the list already held.
            result.Success = false;
            result.Message.Add("托利多传秤失败");
            return result;
        }
    }
}
