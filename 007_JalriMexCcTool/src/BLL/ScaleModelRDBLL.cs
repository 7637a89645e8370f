/*
 * Sends items to a scale through the native rtscaledrv.dll, which is driven in three steps:
 * connect, transfer PLU clusters, disconnect. CreatePLU turns each Tb_Shopsp into a PLU record,
 * taking its weight unit from GetWeightUnit, and records go to the driver four at a time. With an
 * "export" key nothing is connected or transferred; the items are serialized as JSON into plu.txt
 * and that path is returned. TransferHotkeys packs hotkey numbers into three tables for
 * rtscaleTransferHotkey.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using JalriMex.CcTool.Utility;
using System.Runtime.InteropServices;

namespace JalriMex.CcTool.BLL
{
    public class ScaleModelRDBLL : BaseBLL, IScaleModelBaseBLL
    {
        private const string LibraryName = @"Cache\Dll\Scale\RD\rtscaledrv.dll";

        [DllImport(LibraryName, EntryPoint = "rtscaleTransferPLUCluster")]
        public static extern int rtscaleTransferPLUCluster(PLU[] plu);

        [DllImport(LibraryName, EntryPoint = "rtscaleConnectEx")]
        public static extern int rtscaleConnectEx(string RefLFZKFileName, string RefCFGFileName, string IPAddr);

        [DllImport(LibraryName, EntryPoint = "rtscaleDisConnectEx")]
        public static extern int rtscaleDisConnectEx(string IPAddr);

        [DllImport(LibraryName, EntryPoint = "rtscaleTransferHotkey")]
        public static extern int rtscaleTransferHotkey(int[] HotkeyTable, int TableIndex);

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

                #region 导出
                string localPath = DirUtil.TempDir + "plu.txt";

                PLU[] pluData;

                // Without "export" the scale is connected first; with it, no clusters are
                // transferred.
                if (!ht.ContainsKey("export"))
                {
                    String cfgPaht = ".\\system.cfg";
                    // The driver receives an empty first file name, system.cfg from the working
                    // directory and the scale IP; a negative return counts as a failed connection.
                    if (ScaleModelRDBLL.rtscaleConnectEx("", cfgPaht, ips.ip) < 0)
                    {
                        // A failed connect returns Success = false with the message "连接失败".
                        result.Success = false;
                        result.Message.Clear();
                        result.Message.Add("连接失败");
                        MessageChange(result.Message.FirstOrDefault());
                        return result;
                    }
                }

                // pluData is a four-slot buffer. i % 4 picks the slot, and a batch is flushed when
                // slot 3 is filled or the last item is reached.
                pluData = new PLU[4];
                for (int i = 0; !ht.ContainsKey("export") && i < items.Count; i++)
                {
                    Tb_Shopsp item = items[i];

                    int index = i % 4;

                    pluData[index] = this.CreatePLU(item, dzc_bs);

                    if (index == 3 || i == items.Count - 1)
                    {
                        // length is how many items the current batch holds. With 10 items the last
                        // flush is at i = 9 and index = 1, so length = min(4, 10 - 8) = 2.
                        int length = Math.Min(4, items.Count - (i - index));

                        var temp = new PLU[4];

                        Array.Copy(pluData, temp, length);

                        // The driver is always given four records, so a short batch is filled with
                        // copies of its last record; for length 2 the batch sent is [p8, p9, p9,
                        // p9].
                        if (length < 4) { for (int j = 0; j < 4; j++) { temp[j] = j < length ? pluData[j] : pluData[length - 1]; } }

                        Log.Info("正在分批下传=>" + JalriMex.CcTool.Utility.JsonConvert.SerializeObject(temp, ""));

                        if (rtscaleTransferPLUCluster(temp) == 0)
                        {
                            // Progress is reported as 1-based item ranges starting at i - index +
                            // 1, e.g. "下传成功：9-10" for the final batch above.
                            MessageChange($"下传成功：{i - index + 1}-{i + 1}");
                        }
                        else
                        {
                            MessageChange($"下传失败：{i - index + 1}-{i + 1}");

                            // A failed batch ends the loop and returns at once. Earlier batches
                            // have already been transferred, and rtscaleDisConnectEx is not
                            // reached on this path.
                            result.Success = false;
                            result.Message.Clear();
                            result.Message.Add("下传失败");

                            return result;
                        }

                        // Clearing the buffer keeps records of the previous batch from being
                        // reused.
                        Array.Clear(pluData, 0, pluData.Length);
                    }
                }

                if (!ht.ContainsKey("export"))
                {
                    ScaleModelRDBLL.rtscaleDisConnectEx(ips.ip);
                }

                #endregion

                ips.xcrj = false;
                if (ips.xcrj) { this.TransferHotkeys(items); }

                if (ht.ContainsKey("export"))
                {
                    TextUtil.WriteToFile(localPath, JalriMex.CcTool.Utility.JsonConvert.SerializeObject(items, ""), false);

                    result.Success = true;
                    result.Data = localPath;
                    result.Message.Clear();
                    result.Message.Add("导出成功");
                    return result;
                }
            }
            catch (System.Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
                MessageChange("连接不成功");

                return result;
            }

            // Reached when every batch succeeded and the request was not an export.
            result.Success = true;
            result.Message.Clear();
            result.Message.Add("下传成功");

            return result;
        }

        /// <summary>
        /// Maps one item to the driver's PLU layout. An empty plu is replaced by the barcode on the
        /// item object itself, so the caller's item changes. LFCode and Deptment are parsed with
        /// Convert.ToInt32, so a non-numeric plu or czbs throws and ends Send through its catch.
        /// UnitPrice is in fen, and the cast drops fractions, e.g. 12.345 gives 1234.
        /// </summary>
        private PLU CreatePLU(Tb_Shopsp item, string czbs)
        {
            string unit = this.GetWeightUnit(item);

            if (string.IsNullOrEmpty(item.plu))
            {
                item.plu = item.barcode;
            }

            PLU plu = new PLU()
            {
                /// 商品名称
                Name = item.mc ?? "",
                ///秤内条码
                LFCode = Convert.ToInt32(item.plu),
                ///商品代码
                Code = item.plu ?? "",
                ///原卖场条码
                BarCode = 0,
                ///商 品 价 格 (分)
                UnitPrice = (int)(item.dj_ls * 100),
                ///重量单位
                WeightUnit = Convert.ToInt32(unit),
                ///货架号/部门号
                Deptment = Convert.ToInt32(czbs),
                ///皮重
                Tare = 0,
                ///保质期
                ShlefTime = item.yxq,
                ///包装类型
                PackageType = 0,
                ///包装重量
                PackageWeight = 0,
                ///允许误差
                Tolerance = 5,
                ///插入功能号为
                Message1 = 0,
                //原总部编码用作功能号
                Reserved = 0,
                //原店内编码用作功能号
                Reserved1 = 0,
                //插入功能号个数
                Message2 = 1,
                //原大类用于作功能号
                Reserved2 = 0,
                //多件标签不打印条码标签信息
                MultiLabel = 0,
                //原扣率用于作功能号
                Rebate = 0,
                //原店内编码
                Account = 0,
            };

            return plu;
        }

        /// <summary>
        /// Weighed items (flag_czfs 1) get "7" when sold per 500g or 斤 and "4" otherwise; all other
        /// items get "10". CreatePLU parses the returned string back to an int.
        /// </summary>
        private string GetWeightUnit(Tb_Shopsp item)
        {
            string dw = item.dw ?? "";

            if (item.flag_czfs == 1)
            {
                if (dw == "500g" || dw == "斤") { return "7"; }
                else return "4";
            }
            else
            {
                return "10";
            }
        }

        /// <summary>
        /// The hotkey number rj is 1-based: 1-84 fill table 0, 85-168 table 1 and 169-392 table 2.
        /// For example, rj "85" stores the plu in hotkeys[1][0] and rj "200" in hotkeys[2][31].
        /// Each table is sent with its index; a failed table is reported and the rest are still
        /// sent.
        /// </summary>
        private void TransferHotkeys(List<Tb_Shopsp> items)
        {
            int[][] hotkeys = new int[3][] { new int[84], new int[84], new int[224] };

            foreach (var item in items)
            {
                if (!string.IsNullOrEmpty(item.rj))
                {
                    int index = Convert.ToInt32(item.rj) - 1;
                    int plu = Convert.ToInt32(item.plu);
                    if (index < 84) { hotkeys[0][index] = plu; }
                    else if (index < 168) { hotkeys[1][index - 84] = plu; }
                    else if (index < 392) { hotkeys[2][index - 168] = plu; }
                }
            }

            for (int i = 0; i < hotkeys.Length; i++)
            {
                if (rtscaleTransferHotkey(hotkeys[i], i) != 0) { MessageChange($"热键组{i}下传失败"); }
            }
        }
    }
}
