/*
 * Sends a goods list to a networked scale over UDP, or writes it to a temp JSON file when
 * exporting. Send first pings the scale, then opens a UDP listener and sends a probe item. The
 * receive handler keeps running for every later reply and sets the shared connected flag from each
 * reply's Success. After duplicates are dropped and prices adjusted, each item is sent as JSON
 * while connected stays true, and progress text goes out through MessageChange.
 */
using System.Threading;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using static JalriMex.CcTool.Model.Enums;
using System.Linq.Expressions;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.DAL;
using System.Web;

namespace JalriMex.CcTool.BLL
{
    public class ScaleModelCyBLL : BaseBLL, IScaleModelBaseBLL
    {
        /// <summary>
        /// Raised with progress or error text during Send; the null-conditional calls mean nothing
        /// happens when no handler is attached.
        /// </summary>
        public event MessagedHandle MessageChange;

		public BaseResult Send(Hashtable ht)
        {
            // Starts as a failure, so every early return before the first item is sent reports
            // failure.
            BaseResult result = new BaseResult()
            {
                Success = false,
                Message = new List<string> { "下传失败" }
            };
            try
            {
                var ip = (Ts_IpAddress)ht["ips"];
                var goodsBasicInips = EntityUtil.Mapper<Tb_Shopsp, Tb_Shopsp>((List<Tb_Shopsp>)ht["items"]);
                var dzc_bs = BaseUtil.ini.GetValue("PRODUCT", "DZCBS");
                if (ht.Contains("dzc_bs"))
                {
                    dzc_bs = ht["dzc_bs"].ToString();
                }                
                // Only the presence of the export key matters, not its value. The list is written
                // as JSON to plu.txt in the temp directory and the path is returned in Data, with
                // no ping or UDP traffic.
                if (ht.ContainsKey("export"))
                {
                    string json = JsonConvert.SerializeObject(goodsBasicInips, "");
                    string plu = DirUtil.TempDir + "plu.txt";
                    TextUtil.WriteToFile(plu, json);                    
                    result.Success = true;
                    result.Data = plu;
                    result.Message.Clear();
                    result.Message.Add("导出成功");
                    return result;
                }
                // A failed ping returns the ping's own result, so the caller gets its message
                // rather than the default one.
                var res = PingIP(ip.ip);
                if (!res.Success)
                {
                    MessageChange?.Invoke(res.Message.FirstOrDefault());
                    return res;
                }
                var nc = new NetworkCommunicator();
                bool connected = false;
                // Runs for every datagram received, not just the probe reply. A reply that
                // deserializes to null becomes a failure result, so one bad reply turns connected
                // false and the loop below stops at the next item.
                nc.OnUdpDataReceived += (evData, remoteEndPoint) =>
                {
                    res = JsonConvert.DeserializeObject<BaseResult>(CodingUtil.BytesToString(evData), false);
                    if (res == null)
                    {
                        res = new BaseResult();
                        res.Success = false;
                        res.Message = new List<string>() { "下传失败" };
                    }
                    connected = res.Success;
                    Log.Info($"{remoteEndPoint.Address.ToString()}{res.Message.FirstOrDefault()}");
                };
                nc.OnErrorOccurred += (error) =>
                {
                    Log.Info($"{error}");
                };
                // The listener on port 5001 is started before the probe is sent, so the probe's
                // reply can be caught.
                nc.StartUdpListener(5001, ip.ip);
                nc.SendUdpDataAsync(CodingUtil.StringToBytes(JsonConvert.SerializeObject(new Tb_Shopsp { id = "1" }, "")));
                // This one-second wait is the only window for the probe reply; if no reply with
                // Success arrives by then, Send returns the default failure.
                Thread.Sleep(1000);
                if (!connected)
                {
                    Log.Info($"{ip.ip}连接不成功");
                    return result;
                }
                int countsuccess = 0;
                Log.Info("去掉重复编码或条码");
                // Keeps the first of any items sharing bm or barcode, and drops later items with
                // an empty bm or barcode. Walking j downward keeps RemoveAt from shifting entries
                // not yet checked. Example: A(bm1,bc1), B(bm1,bc2), C(bm2,bc1) leaves only A. The
                // item at index 0 is never tested for empty fields.
                for (int i = 0; i < goodsBasicInips.Count; i++)
                {
                    for (int j = goodsBasicInips.Count - 1; j > i; j--)
                    {
                        if (goodsBasicInips[i].bm == goodsBasicInips[j].bm || goodsBasicInips[i].barcode == goodsBasicInips[j].barcode
                            || string.IsNullOrEmpty(goodsBasicInips[j].barcode) || string.IsNullOrEmpty(goodsBasicInips[j].bm))
                        {
                            goodsBasicInips.RemoveAt(j);
                        }
                    }
                }
                //对电子秤一些规则进行约束
                foreach (var item in goodsBasicInips)
                {
                    // A special price equal to the retail price is cleared, and a positive special
                    // price below it replaces the retail price. Example: dj_ls 10, dj_tj 8 gives
                    // dj_ls 8, dj_tj 0, while dj_tj 12 stays as is.
                    if (item.dj_tj == item.dj_ls)
                    {
                        item.dj_tj = 0;
                    }
                    else if (item.dj_tj > 0 && item.dj_tj < item.dj_ls)
                    {
                        item.dj_ls = item.dj_tj;
                        item.dj_tj = 0;
                    }
                    // Nameless items are reported and skipped after the price change, so they are
                    // not counted; the completion text then never appears, because countsuccess
                    // cannot reach the list count.
                    if (string.IsNullOrEmpty(item.mc))
                    {
                        MessageChange?.Invoke($"商品名称不能为空");
                        continue;
                    }
                    Log.Info($"正在下传商品：品名={item.mc}、单价={item.dj_ls}、单位={item.dw}、称重方式={(item.flag_czfs == 1 ? "称重" : "计件")}");
                    byte[] data = CodingUtil.StringToBytes(JsonConvert.SerializeObject(item, ""));
                    try
                    {
                        // connected is re-read for each item because the receive handler may
                        // change it from a later reply.
                        if (connected)
                        {
                            nc.SendUdpDataAsync(data);
							countsuccess++;
							string message = $"正在下传第{countsuccess}个商品";                         
							if (countsuccess == goodsBasicInips.Count)
							{
								message = $"共{countsuccess}个商品下传完成";
							}
							result.Success = true;
							result.Message.Clear();
							result.Message.Add(message);
							MessageChange?.Invoke(message);
						}
                        else
                        {
                            string message = $"{ip.ip}连接不成功";
							result.Success = false;
							result.Message.Clear();
							result.Message.Add(message);
							MessageChange?.Invoke(message);
							break;
						}
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
						MessageChange?.Invoke($"{ip.ip}连接不成功 {ex.Message}");
						break;
                    }
                }
                // After the loop, one empty item is sent, and only while connected is still true.
                if (connected)
                {
                    nc.SendUdpDataAsync(CodingUtil.StringToBytes(JsonConvert.SerializeObject(new Tb_Shopsp { }, "")));
                }
            }
            catch (Exception ex)
            {
                // Returns result as it stood, so a failure after some items were sent still
                // carries the last progress message.
                Log.Info($"Exception=>{ex.Message}");
                MessageChange?.Invoke(ex.Message);
                return result;
            }
            return result;
        }
    }
}
