/*
 * Runs network listeners that take goods records pushed from several kinds of price-computing
 * scales, decode each device's frame layout into Tb_Shopsp models, and answer the handshakes each
 * device expects. ListenSocket starts three TCP servers and two UDP listeners. Their receive
 * handlers usually parse on worker tasks and push finished models onto the shared QueueUtil.Queue.
 * The constructor starts one polling loop that drains that queue. After about a second of quiet it
 * keeps one record per barcode, hands the batch to AddRang and signals QueueUtil.QueueRefresh. Two
 * UDP handlers also read goods through DAL to send them to scales, and instance fields carry
 * sequence and mode state between calls.
 */
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using static JalriMex.CcTool.Model.Enums;
using JalriMex.CcTool.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web;
using System.Xml;

namespace JalriMex.CcTool.BLL
{
    /// <summary>
    /// Inherits AddRang and DAL from Tb_ShopspBLL. The fields below are per instance, not per
    /// remote endpoint, so every connection on a port shares one set of counters and flags.
    /// </summary>
    public class SocketBLL : Tb_ShopspBLL, ISocketBLL
    {
        /// <summary>
        /// Whitespace-stripped port 4001 messages longer than 8 characters. A later !0U query looks
        /// up the matching !0V line here and removes it.
        /// </summary>
        List<string> _strList1 = new List<string>();
        /// <summary>
        /// Hex-string records built from the goods table for the port 5002 upload, indexed by
        /// _index1. The list is cleared each time upload mode starts.
        /// </summary>
        List<string> _strList2 = new List<string>();
        /// <summary>
        /// Port 5002 counters. _num1 acknowledges 982e data frames in receive mode, _end1
        /// acknowledges 9812 frames, and _index1 is the record index during upload. All three
        /// restart at 0 on every connection-setup frame.
        /// </summary>
        int _num1 = 0, _end1 = 0, _index1 = 0;
        /// <summary>
        /// _send_stop counts the zero-count replies sent to transfer-start frames after an upload.
        /// _send_start is true while the 5002 handler is in upload mode.
        /// </summary>
        int _send_stop = 0;
        bool _send_start = false;
        /// <summary>
        /// Collects the hex chunks of one port 3001 XML message while _flag_xml is set, because a
        /// message can arrive split over several TCP reads.
        /// </summary>
        StringBuilder _stringBuilder = new StringBuilder();
        bool _flag_xml = false;
        /// <summary>
        /// Partners of the counters above. They start at 56 (hex 38), so the first acknowledgement
        /// or expected frame ends in 38; each connection-setup frame resets them to 56.
        /// </summary>
        int _num2 = 56, _end2 = 56, _index2 = 56;
        /// <summary>
        /// Unit written for items not sold by weight (flag_czfs 2). Weighed items get KG or kg,
        /// depending on the handler.
        /// </summary>
        string _dw_str = "PCS";

        /// <summary>
        /// Starts the single consumer of QueueUtil.Queue when the object is built. The loop runs
        /// whether or not ListenSocket has been called.
        /// </summary>
        public SocketBLL()
        {
            Task.Run(() =>
            {
                // index counts either the items just dequeued or the idle 10 ms polls. The batch
                // is flushed when index reaches a positive multiple of 100. Example: 3 items
                // arrive, so index is 3; 97 empty polls then bring it to 100, about one second
                // after the last arrival.
                int index = 0;
                // Owned only by this loop. It collects items across polls until a flush.
                List<Tb_Shopsp> list = new List<Tb_Shopsp>();
                while (true)
                {
                    try
                    {
                        if (QueueUtil.Queue.Count > 0)
                        {
                            // Every arrival restarts the quiet-period count, so a steady trickle
                            // keeps postponing the flush. A drain of exactly 100 items flushes at
                            // once.
                            index = 0;
                            while (QueueUtil.Queue.TryDequeue(out var tShopsp))
                            {
                                index++;
                                list.Add(tShopsp);
                            }
                        }
                        else
                        {
                            index++;
                        }

                        //每秒更新1次
                        if (index % 100 == 0 && index > 0)
                        {
                            index = 0;
                            if (list.Count > 0)
                            {
                                try
                                {
                                    if (list.Count <= 0) break;
                                    Log.Info($"处理商品数据开始，共{list.Count}条");
                                    //过滤编码相同
                                    var listForGroup = list.GroupBy(t => t.barcode).ToList();
                                    if (listForGroup.Count > 0)
                                    {
                                        foreach (var group in listForGroup)
                                        {
                                            List<Tb_Shopsp> listRemove = null;
                                            var tShopsp = group.LastOrDefault(t => t.flag_delete == 0 && t.flag_state == 1);
                                            if (tShopsp != null)
                                            {
                                                listRemove = group.Where(t => !t.Equals(tShopsp)).ToList();
                                            }
                                            else
                                            {
                                                listRemove = group.Where(t => !t.Equals(group.Last())).ToList();
                                            }
                                            foreach (var item in listRemove)
                                            {
                                                list.Remove(item);
                                            } 
                                        }
                                    }
                                    //默认重量计价
                                    bool rj = list.FirstOrDefault()?.rj != "1";
                                    // The rj flag above depends only on the first remaining
                                    // record. It is false when that record's rj is "1", which the
                                    // port 5001 JSON path sets, and true otherwise. dj_tj is then
                                    // cleared on every record before saving.
                                    foreach (var item in list)
                                    {
                                        item.dj_tj = 0;
                                    }
                                    // add_flag is true unless the SETTING/UPDATE_SP_DJ ini value
                                    // is exactly "0".
                                    var add_flag = Utility.BaseUtil.ini.GetValue("SETTING", "UPDATE_SP_DJ") != "0";
                                    // AddRang receives the deduplicated batch with PriceFlow.Scale
                                    // and both flags. If it throws, the exception is logged below
                                    // and the batch is still discarded.
                                    AddRang(list, PriceFlow.Scale, add_flag, rj);
                                    Log.Info("处理商品数据完成");
                                    list.Clear();
                                    // Enqueues a marker on QueueRefresh only after AddRang returns
                                    // without throwing, so that readers of that queue learn a
                                    // batch was stored.
                                    QueueUtil.QueueRefresh.Enqueue(1);
                                }
                                catch (Exception ex)
                                {
                                    Log.Error("SocketBLL=>TryDequeue=>Exception=>" + ex.Message);
                                }

                                // Clearing here as well drops a batch whose processing threw, so
                                // that batch is not retried on the next flush.
                                list.Clear();
                            }
                        }
                    }
                    catch
                    {
                        // A failure outside batch handling restarts the quiet-period count. Items
                        // already in list stay there and are flushed later.
                        index = 0;
                    }
                    finally
                    {
                        // The 10 ms sleep sets the polling rate, which makes 100 idle polls
                        // roughly one second.
                        Thread.Sleep(10);
                    }
                }
            });
        }

        /// <summary>
        /// Registers the handlers for each listener and then starts it: TCP on 1688, 3001 and 4001,
        /// UDP on 5002 and 5001. The method returns once all five are started. The local dzc_bs is
        /// captured by the 4001, 5002 and 5001 handlers as one shared variable, so a value written
        /// by one handler is what the others read next.
        /// </summary>
        public void ListenSocket()
        {
            //动态端口：1688
            int Port1688 = 1688;
            //3001
            int Port3001 = 3001;
            //TCP 4001托莱多BCOM
            int Port4001 = 4001;
            //UDP 5001顶尖老版传秤端口
            int Port5001 = 5001;
            //UDP 5002顶尖新版传秤端口
            int Port5002 = 5002;

            //电子称编码，公司业务并未使用此编码
            string dzc_bs = "";

            //***************************************************************************************************
            //太航
            //动态端口：1688
            var tcp1688 = new NetworkCommunicator();
            // Connection, disconnection and error events on this port are only logged.
            tcp1688.OnTcpConnected += (remoteEndPoint) => Log.Info($"{Port1688}已连接到: {remoteEndPoint}");
            tcp1688.OnTcpDisconnected += (reason) => Log.Info($"{Port1688}连接断开: {reason}");
            // Each received chunk is turned into lowercase hex. A fixed link command is sent back
            // for every chunk before its content is checked.
            tcp1688.OnTcpDataReceived += (evData) =>
            {
                var hex16 = CodingUtil.Hex16ByteToHex16String(evData).ToLower();
                var initLinkCommand = "02303130313030303030303030303030303f3d03";
                tcp1688.SendTcpDataAsync(CodingUtil.CodingStrToByte(initLinkCommand));
                var str = hex16.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                Log.Info($"{Port1688}原始数据：{str}");
                // Only a chunk that starts with byte 02 and ends with byte 03 is parsed, on a
                // worker task so the receive handler returns at once.
                if (hex16.StartsWith("02") && hex16.EndsWith("03"))
                {
                    Task.Run(() =>
                    {
                        try
                        {
                            var model = new Tb_Shopsp();
                            // A frame needs at least 248 hex characters (124 bytes). Shorter
                            // frames are dropped without a log entry.
                            if (hex16.Length < 248) return;
                            // PLU and code are hex fields read as integers. plu is left-padded to
                            // 4 digits, so a value of 0x2a becomes 0042.
                            model.plu = Convert.ToInt32(CodingUtil.GetTrim3Str(hex16.Substring(34, 16)), 16).ToString().PadLeft(4, '0');
                            model.bm = Convert.ToInt32(CodingUtil.GetTrim3Str(hex16.Substring(50, 16)), 16) + "";
                            // barcode keeps the last five digits of a 6- or 7-digit code, so
                            // 2212345 gives 12345. Codes of other lengths are used as they are.
                            model.barcode = model.bm.Length == 7 ? model.bm.Substring(2, 5) : model.bm.Length == 6 ? model.bm.Substring(1, 5) : model.bm;
                            var mc = CodingUtil.GetTrim3Str(hex16.Substring(74, 96));
                            StringBuilder sbMC = new StringBuilder();
                            var index = 0;
                            // The name is read in 4-hex-digit units until a 0000 unit. A value
                            // under 300 becomes the character v - 68; for example 0075 is 117,
                            // which gives char 49, '1'. Larger values go to CodingToChinese as a
                            // 4-digit decimal string.
                            for (int i = 0; i < mc.Length; i = i + 4)
                            {
                                var s = mc.Substring(i, 4);
                                if (s == "0000") break;
                                var v = Convert.ToInt32(s, 16);
                                string s1 = string.Empty;
                                if (v < 300)
                                {
                                    s1 = ((char)(v - 68)).ToString();
                                }
                                else
                                {
                                    s1 = CodingUtil.CodingToChinese(v.ToString().PadLeft(4, '0'));
                                }
                                sbMC.Append(s1);
                                index++;
                            }
                            model.mc = sbMC.ToString();
                            // Price is a hex integer in hundredths: 04b0 is 1200, which gives
                            // 12.00.
                            model.dj_ls = Convert.ToInt32(CodingUtil.GetTrim3Str(hex16.Substring(170, 16)), 16) / 100M;
                            // yxq is the hex field printed in decimal. If it ends in 01, every
                            // "01" is removed and the rest is multiplied by 30, so 1501 gives 15
                            // and then 450. Otherwise it is divided by 100 with integer division,
                            // so 1200 gives 12. Text that fails to parse leaves 0.
                            var yxq = Convert.ToInt32(CodingUtil.GetTrim3Str(hex16.Substring(198, 8)), 16).ToString();
                            if (yxq.EndsWith("01"))//且现单位为“日”
                            {
                                int.TryParse(yxq.Replace("01", ""), out int day);
                                model.yxq = 30 * day;
                            }
                            else
                            {
                                int.TryParse(yxq, out int d);
                                model.yxq = d / 100;//将“天”换算为“月”
                            }
                            var czfs = Convert.ToInt32(CodingUtil.GetTrim3Str(hex16.Substring(206, 4)), 16);
                            // A weighing-mode field of 0 gives flag_czfs 1 with unit KG. Any other
                            // value gives 2 with the default unit.
                            model.flag_czfs = czfs == 0 ? 1 : 2;//0为称重商品，1为定量商品
                            model.dw = model.flag_czfs == 1 ? "KG" : _dw_str;
                            model.flag_state = 1;
                            Log.Info($"商品名称:{model.mc}、编码:{model.bm}、单价:{model.dj_ls}、单位:{model.dw}、保质期:{model.yxq}、称重方式:{model.flag_czfs}");
                            QueueUtil.Queue.Enqueue(model);
                        }
                        catch (Exception ex)
                        {
                            Log.Error($"太航传秤错误：{ex.Message}");
                        }
                    });
                }
            };
            tcp1688.OnErrorOccurred += (error) => Log.Info($"{Port1688}异常错误: {error}");
            tcp1688.StartTcpServer(Port1688);

            //***************************************************************************************************
            //托利多bPlus3001
            var tcp3001 = new NetworkCommunicator();
            tcp3001.OnTcpConnected += (remoteEndPoint) => Log.Info($"{Port3001}已连接到: {remoteEndPoint}");
            tcp3001.OnTcpDisconnected += (reason) => Log.Info($"{Port3001}连接断开: {reason}");
            // This port carries three framings: a binary batch marked in its first 30 hex
            // characters, an XML message that can span several reads, and a second binary layout.
            // The checks are independent, so one chunk can match more than one. Several XML paths
            // return from the whole handler, which skips the checks after them.
            tcp3001.OnTcpDataReceived += (evData) =>
            {
                var hex16 = CodingUtil.Hex16ByteToHex16String(evData).ToLower();
                var str = hex16.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                Log.Info($"{Port3001}原始数据：{str}");
                // A frame with this leading header is echoed back with a 66 byte in front.
                if (hex16.StartsWith("020e000100060000"))
                {
                    tcp3001.SendTcpDataAsync(CodingUtil.CodingStrToByte("66" + hex16));
                }
                // The first 30 hex characters end with a fixed marker for this layout. The scale
                // gets a 06 acknowledgement before parsing starts.
                if (hex16.Length >= 30 && hex16.Substring(0, 30).EndsWith("00a80100cf00f00f010001"))
                {
                    tcp3001.SendTcpDataAsync(CodingUtil.CodingStrToByte("06"));
                    Task.Run(() =>
                    {
                        try
                        {
                            var data = hex16.Substring(30);
                            // The record count is the single hex character at position 7, read as
                            // a decimal digit. Only 0 to 9 parse; a letter throws, and the
                            // exception is logged below.
                            int num = Convert.ToInt32(hex16.Substring(7, 1));
                            // Each record is 848 hex characters (424 bytes), and records follow
                            // one another from position 30. A count larger than the data throws
                            // from Substring, which ends the rest of the batch.
                            int singleLength = 848;
                            for (int i = 0; i < num; i++)
                            {
                                var model = new Tb_Shopsp();
                                var item = data.Substring(i * singleLength, singleLength);
                                var PLU = item.Substring(8, 26);
                                var middle = item.Substring(40, 56);
                                var priceStr = item.Substring(150, 8);
                                // The byte at offset 210 becomes the label code in decimal. cc at
                                // offset 208 equal to 01 gives flag_czfs 2; anything else gives 1.
                                var yql = item.Substring(210, 2);
                                var cc = item.Substring(208, 2);
                                model.flag_czfs = cc == "01" ? 2 : 1;
                                // PLU is 13 bytes of GB2312 text with leading zeros stripped, then
                                // left-padded to five characters for barcode and bm. So
                                // 0000000000042 gives 42 and then 00042.
                                model.plu = Encoding.GetEncoding("GB2312").GetString(CodingUtil.CodingStrToByte(PLU))?.TrimStart('0');
                                model.barcode = model.plu.PadLeft(5, '0');
                                model.bm = model.barcode;
                                StringBuilder priceStr1 = new StringBuilder();
                                // The 4-byte price is little-endian. Bytes are taken from last to
                                // first, and leading 00 bytes are skipped. Example: b0040000 gives
                                // 04b0, which is 1200 and so 12.00. An all-zero price becomes 0.
                                if (!string.IsNullOrEmpty(priceStr) && priceStr.Length == 8)
                                {
                                    for (int j = 0; j < priceStr.Length; j = j + 2)
                                    {
                                        var s = priceStr.Substring(8 - j - 2, 2);
                                        if (s != "00" || priceStr1.Length > 0)
                                            priceStr1.Append(s);
                                    }
                                }
                                if (priceStr1.Length <= 0)
                                {
                                    priceStr1.Append("0");
                                }
                                model.dj_ls = Convert.ToInt32(priceStr1.ToString(), 16) / 100M;
                                // Shelf life is the 2-byte hex field at offset 222, stored as a
                                // whole number.
                                var yxq = Convert.ToInt32(item.Substring(222, 4), 16);
                                model.lablecode = Convert.ToInt32(yql, 16).ToString();
                                model.yxq = Convert.ToInt32(yxq);
                                priceStr1.Clear();
                                for (int j = 0; j < middle.Length; j = j + 4)
                                {
                                    string sResult = middle.Substring(j, 4);
                                    sResult = "\\u" + sResult.Substring(2, 2) + sResult.Substring(0, 2);
                                    priceStr1.Append(sResult);
                                }
                                model.mc = CodingUtil.UnicodeToString(priceStr1.ToString());
                                // Each parsed record gets a new upper-case GUID as its id.
                                model.id = Guid.NewGuid().ToString().ToUpper();
                                model.dw = model.flag_czfs == 1 ? "KG" : _dw_str;
                                model.flag_state = 1;
                                model.flag_delete = 0;
                                Log.Info($"商品名称:{model.mc}、条码：{model.barcode}、编码:{model.bm}、单价:{model.dj_ls}、单位:{model.dw}、保质期:{model.yxq}、称重方式:{model.flag_czfs}、标签编码:{model.lablecode}");
                                QueueUtil.Queue.Enqueue(model);
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Error($"托利多BCOM传秤错误：{ex.Message}");
                        }
                    });
                }
                //bplus
                if (str.StartsWith("3c4d6573736167653e"))
                {
                    _flag_xml = true;
                }
                if (_flag_xml)
                {
                    _stringBuilder.Append(str);
                    if (str.EndsWith("3c2f4d6573736167653e"))
                    {
                        // A fixed response goes to the scale as soon as the closing marker
                        // arrives, before parsing, so the scale is answered even if parsing fails.
                        tcp3001.SendTcpDataAsync(CodingUtil.CodingStrToByte("3c4d6573736167653e3c41525453436f6d6d6f6e486561646572204d657373616765547970653d22526573706f6e7365222f3e3c2f4d6573736167653e"));
                        try
                        {
                            // The collected hex is turned into bytes and read as UTF-8. The buffer
                            // is emptied, so the next message starts empty.
                            var data = CodingUtil.CodingStrToByte(_stringBuilder.ToString());
                            _stringBuilder.Clear();
                            //此编码用于XML
                            var data2UTF8 = System.Text.Encoding.GetEncoding("UTF-8").GetString(data);
                            string s1 = string.Empty;
                            //判断XML是否正在读取
                            if (data2UTF8.Contains("<ItemTransaction"))
                            {
                                _stringBuilder.Clear();
                                // Keeps only the text between the first "<ItemTransaction " and
                                // the next "</ItemTransaction>", rewrapped in a Message element.
                                // For <Message><ItemTransaction A>x</ItemTransaction></Message>
                                // the split yields <Message>, A>x and </Message>, and element 1 is
                                // used.
                                var arrCombine = data2UTF8.Split(new string[] { "<ItemTransaction ", "</ItemTransaction>" }, StringSplitOptions.RemoveEmptyEntries);
                                if (arrCombine != null && arrCombine.Length > 1)
                                {
                                    s1 = "<Message><ItemTransaction " + arrCombine[1] + "</ItemTransaction></Message>";
                                }
                            }
                            // With no ItemTransaction, the handler returns here. That also skips
                            // the later binary check for this chunk.
                            if (string.IsNullOrEmpty(s1)) return;
                            Log.Info("得到完整XML数据：" + s1);
                            XmlDocument xmlDoc = new XmlDocument();
                            // With XmlResolver set to null, LoadXml does not fetch external DTDs
                            // or entities that the message refers to.
                            xmlDoc.XmlResolver = null;
                            xmlDoc.LoadXml(s1);
                            var xmlMessages = xmlDoc.SelectNodes("Message");
                            if (xmlMessages == null) return;
                            foreach (XmlNode xmlMessage in xmlMessages)
                            {
                                // A missing ItemTransaction, Descriptions, ItemPrices, Dates or
                                // LabelFormats section returns from the whole handler, so items
                                // after that one are not queued.
                                var itmes = xmlMessage.SelectSingleNode("ItemTransaction")?.ChildNodes;
                                if (itmes == null) return;
                                foreach (XmlNode item in itmes)
                                {
                                    Tb_Shopsp model = new Tb_Shopsp();
                                    var xmlDescriptions = item.SelectSingleNode("Descriptions")?.ChildNodes;
                                    if (xmlDescriptions == null) return;
                                    foreach (XmlNode xmlDescription in xmlDescriptions)
                                    {
                                        // Description children are matched on their Type
                                        // attribute: ItemName gives the name and ShortPinYinCode
                                        // gives zjm. A child without a Type attribute throws, and
                                        // the catch below logs it.
                                        if (xmlDescription.Attributes["Type"].Value == "ItemName")
                                        {
                                            model.mc = xmlDescription.FirstChild.Value;
                                        }
                                        else if (xmlDescription.Attributes["Type"].Value == "ShortPinYinCode")
                                        {
                                            model.zjm = xmlDescription.FirstChild.Value;
                                        }
                                    }
                                    var prices = item.SelectSingleNode("ItemPrices")?.ChildNodes;
                                    if (prices == null) return;
                                    // Only the first price child is read. A unit code of KGM means
                                    // sold by weight (flag_czfs 1); any other code gives 2. Text
                                    // that fails to parse gives a price of 0.
                                    foreach (XmlNode xmlPrice in prices)
                                    {
                                        var v = xmlPrice.Attributes["UnitOfMeasureCode"].Value;
                                        model.flag_czfs = v == "KGM" ? 1 : 2;
                                        decimal.TryParse(xmlPrice.InnerText, out decimal price);
                                        model.dj_ls = price;
                                        break;
                                    }
                                    var days = item.SelectSingleNode("Dates")?.ChildNodes;
                                    if (days == null) return;
                                    // PackedDate goes to salesdays and SellBy to yxq, both parsed
                                    // as plain integers. A value that fails to parse gives 0.
                                    foreach (XmlNode xmlDate in days)
                                    {
                                        if (xmlDate.Attributes["Type"].Value == "PackedDate")
                                        {
                                            int.TryParse(xmlDate.InnerText, out int day);
                                            model.salesdays = day;
                                        }
                                        if (xmlDate.Attributes["Type"].Value == "SellBy")
                                        {
                                            int.TryParse(xmlDate.InnerText, out int day);
                                            model.yxq = day;
                                        }//有效期
                                    }
                                    var labels = item.SelectSingleNode("LabelFormats")?.ChildNodes;
                                    if (labels == null) return;
                                    // When several label formats are listed, the last one wins.
                                    foreach (XmlNode xmlLabel in labels)
                                    {
                                        model.lablecode = xmlLabel.InnerText;
                                    }
                                    // The PLU element supplies plu, barcode and bm alike. If it is
                                    // missing, the NullReferenceException is logged by the catch
                                    // below.
                                    model.plu = item["PLU"].InnerText;
                                    model.barcode = model.plu;
                                    model.bm = model.barcode;
                                    model.id = Guid.NewGuid().ToString().ToUpper();
                                    model.dw = model.flag_czfs == 1 ? "KG" : _dw_str;
                                    model.flag_state = 1;
                                    model.flag_delete = 0;
                                    Log.Info($"商品名称:{model.mc}、条码：{model.barcode}、编码:{model.bm}、单价:{model.dj_ls}、单位:{model.dw}、保质期:{model.yxq}、称重方式:{model.flag_czfs}、标签编码:{model.lablecode}");
                                    QueueUtil.Queue.Enqueue(model);
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Error($"托利多bPlus传秤错误：{ex.Message}");
                        }
                    }
                }
                //bcom
                if (hex16.Length >= 30 && (hex16.Substring(0, 30).EndsWith("00440000cf000000010001") || hex16.Substring(0, 30).EndsWith("00440000cf00f00f010001")))
                {
                    tcp3001.SendTcpDataAsync(CodingUtil.CodingStrToByte("06"));
                    Task.Run(() =>
                    {
                        try
                        {
                            // The count is read as in the batch above. Records here are 136 hex
                            // characters (68 bytes) each, starting at position 30.
                            int num = Convert.ToInt32(hex16.Substring(7, 1));
                            var xh = hex16.Substring(30);
                            var zh = 136;
                            for (int i = 0; i < num; i++)
                            {
                                var model = new Tb_Shopsp();
                                var item = xh.Substring(i * zh, zh);
                                var PLU = item.Substring(8, 26);
                                var mc = item.Substring(34, 56);
                                var priceStr = item.Substring(90, 8);
                                var cstx = item.Substring(98, 4);
                                var cc = item.Substring(120, 2);
                                model.id = System.Guid.NewGuid().ToString().ToUpper();
                                model.flag_czfs = (cc == "01" ? 2 : 1);
                                model.plu = Encoding.GetEncoding("GB2312").GetString(CodingUtil.CodingStrToByte(PLU))?.TrimStart('0');
                                model.barcode = model.plu.PadLeft(5, '0');
                                model.bm = model.barcode;
                                // The name is 28 bytes of GB2312 with trailing whitespace trimmed
                                // and NUL characters removed.
                                model.mc = Encoding.GetEncoding("GB2312").GetString(CodingUtil.CodingStrToByte(mc)).TrimEnd().Replace("\0", "");
                                StringBuilder priceStr1 = new StringBuilder();
                                // Only the middle two bytes of the 4-byte price are used, swapped.
                                // So 00b00400 gives b004, then 04b0, which is 1200 and so 12.00.
                                if (!string.IsNullOrEmpty(priceStr) && priceStr.Length == 8)
                                {
                                    priceStr = priceStr.Substring(2, 4);
                                    for (int k = 0; k < priceStr.Length; k = k + 2)
                                    {
                                        var s = priceStr.Substring(priceStr.Length - k - 2, 2);
                                        priceStr1.Append(s);
                                    }
                                }
                                if (priceStr1.Length <= 0)
                                {
                                    priceStr1.Append("0");
                                }
                                model.dj_ls = Convert.ToInt32(priceStr1.ToString(), 16) / 100M;

                                // Shelf life at offset 126 and the label code (cstx, offset 98)
                                // are hex fields. cc at offset 120 equal to 01 gives flag_czfs 2.
                                var yxq = Convert.ToInt32(item.Substring(126, 4), 16);
                                model.lablecode = Convert.ToInt32(cstx, 16).ToString();
                                model.yxq = Convert.ToInt32(yxq);
                                model.dw = model.flag_czfs == 1 ? "KG" : _dw_str;
                                model.flag_state = 1;
                                model.flag_delete = 0;
                                Log.Info($"商品名称:{model.mc}、条码：{model.barcode}、编码:{model.bm}、单价:{model.dj_ls}、单位:{model.dw}、保质期:{model.yxq}、称重方式:{model.flag_czfs}、标签编码:{model.lablecode}");
                                QueueUtil.Queue.Enqueue(model);
                            }
                        }
                        catch (Exception ex)
                        {
                            Log.Error($"托利多传秤错误：{ex.Message}");
                        }
                    });
                }
            };
            tcp3001.OnErrorOccurred += (error) => Log.Info($"{Port3001}异常错误: {error}");
            tcp3001.StartTcpServer(Port3001);
            //***************************************************************************************************
            //托利多BCOM
            var tcp4001 = new NetworkCommunicator();
            tcp4001.OnTcpConnected += (remoteEndPoint) => Log.Info($"{Port4001}已连接到: {remoteEndPoint}");
            tcp4001.OnTcpDisconnected += (reason) => Log.Info($"{Port4001}连接断开: {reason}");
            // This port uses a GB2312 text protocol. Each message starts with ! and a command
            // code, and the scale expects a lowercase reply, often followed by a newline and char
            // 3.
            tcp4001.OnTcpDataReceived += (evData) =>
            {
                var str = Encoding.GetEncoding("GB2312").GetString(evData);
                var hex16 = str.Replace("\n", "").Replace(" ", "").Replace("\t", "").Replace("\r", "");
                Log.Info($"{Port4001}原始数据：{hex16}");
                // Every stripped message longer than 8 characters is remembered, commands
                // included. Only lines matched by a later !0U query are ever removed.
                if (hex16 != null && hex16.Length > 8)
                {
                    _strList1.Add(hex16);
                }
                var sendStr = string.Empty;
                // Commands in this chain get a fixed or echoed reply, and the handler then
                // returns. Messages that match none, including !0V and !0W data lines, fall
                // through to the data block below.
                if (str.StartsWith("!0N"))
                {
                    sendStr = "0n20200301050100010000010001000100000000000000000155552255B";
                }
                //找到对应编码的返回给秤
                else if (str.StartsWith("!0U"))
                {
                    if (_strList1.Any())
                    {
                        // A !0U query is answered with the stored line that starts with the query
                        // text, U changed to V. That line is sent back as 0u and removed, so it is
                        // answered only once. For example, !0U0001 matches a stored !0V0001...
                        // line.
                        var getItem = _strList1.FirstOrDefault(t => t.StartsWith(str.Trim().Replace("!0U", "!0V")));
                        if (!string.IsNullOrEmpty(getItem))
                        {
                            sendStr = getItem.Replace("!0V", "0u") + Environment.NewLine + ((char)3);
                            _strList1.Remove(getItem);
                        }
                    }
                }
                else if (str.StartsWith("!0M"))//回0M
                {
                    sendStr = "0m" + Environment.NewLine + ((char)3); ;
                }
                else if (str.StartsWith("!0I"))//回0I
                {
                    sendStr = "0ia";
                }
                else if (str.StartsWith("!0H"))//回0H
                {
                    sendStr = "0ha";
                }
                else if (str.StartsWith("!0Z"))
                {
                    // These replies echo characters 1 to 4 of the command in lower case, so !0Z12
                    // becomes 0z12, followed by a newline and char 3.
                    sendStr = str.Substring(1, 4).ToLower() + Environment.NewLine + ((char)3);
                }
                else if (str.StartsWith("!0O"))
                {
                    sendStr = str.Substring(1, 4).ToLower() + Environment.NewLine + ((char)3);
                }
                else if (str.StartsWith("!0X"))
                {
                    sendStr = "0x01";
                }
                else if (str.StartsWith("!0T"))
                {
                    sendStr = str.Substring(1, 4).ToLower() + Environment.NewLine + ((char)3);
                }
                else if (str.StartsWith("!0R"))
                {
                    sendStr = str.Substring(1, 4).ToLower() + Environment.NewLine + ((char)3);
                }
                else if (str.StartsWith("!0J"))
                {
                    sendStr = "0j0001ac";
                }
                else if (str.StartsWith("!0P"))
                {
                    sendStr = "0p";
                }
                else if (str.StartsWith("!0K00A"))
                {
                    sendStr = "0k00A555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555B" + Environment.NewLine + ((char)3);
                }
                else if (str.StartsWith("!0K01A"))
                {
                    sendStr = "0k01A555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555B" + Environment.NewLine + ((char)3);
                }
                else if (str.StartsWith("!0K02A"))
                {
                    sendStr = "0k02A555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555B" + Environment.NewLine + ((char)3);
                }
                else if (str.StartsWith("!0K03A"))
                {
                    sendStr = "0k03A555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555555B" + Environment.NewLine + ((char)3);
                }
                //PLU MODE
                else if (str.StartsWith("!0L00A"))
                {
                    // PLU-mode commands are echoed whole, without the leading !, in lower case.
                    sendStr = str.Remove(0, 1).ToLower() + Environment.NewLine + ((char)3);//0l00A000101000000015236890201010183010180001002
                }
                else if (str.StartsWith("!0L01A"))
                {
                    sendStr = str.Remove(0, 1).ToLower() + Environment.NewLine + ((char)3);//0l00A000101000000015236890201010183010180001002
                }
                else if (str.StartsWith("!0L02A"))
                {
                    sendStr = str.Remove(0, 1).ToLower() + Environment.NewLine + ((char)3);//0l00A000101000000015236890201010183010180001002
                }
                else if (str.StartsWith("!0L03A"))
                {
                    sendStr = str.Remove(0, 1).ToLower() + Environment.NewLine + ((char)3);//0l00A000101000000015236890201010183010180001002
                }
                // A send here is followed by return. If the send throws, the exception is logged
                // and the message continues into the data block below.
                if (!string.IsNullOrEmpty(sendStr))
                {
                    try
                    {
                        tcp4001.SendTcpDataAsync(Encoding.GetEncoding("GB2312").GetBytes(sendStr));
                        return;
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex.Message);
                    }
                }
                // Data lines of at least 9 characters are acknowledged, then parsed on a worker
                // task: !0V with characters 1 to 8 in lower case, !0W with characters 4 to 11. Any
                // other ! message reaching here, such as an unmatched !0U, gets an empty send and
                // is logged as not matching.
                if (str != null && str.Length >= 9 && str.StartsWith("!"))
                {
                    //回资料确认
                    if (str.StartsWith("!0V"))
                    {
                        sendStr = str.Substring(1, 8).ToLower() + Environment.NewLine + ((char)3);//0v
                    }
                    else if (str.StartsWith("!0W"))
                    {
                        sendStr = str.Substring(4, 8).ToLower() + Environment.NewLine + ((char)3);//0w00010001
                    }
                    try
                    {
                        tcp4001.SendTcpDataAsync(Encoding.GetEncoding("GB2312").GetBytes(sendStr));
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex.Message);
                    }

                    Task.Run(() =>
                    {
                        var model = new Tb_Shopsp();
                        if (str.StartsWith("!0V"))
                        {
                            // The !0V layout is fixed by position: plu at 3 to 6, code at 8 to 14,
                            // price in hundredths at 15 to 20, weighing flag at 21, shelf life at
                            // 28 to 30. The name lies after the first B, up to the next C.
                            model.plu = str.Substring(3, 4);
                            model.bm = str.Substring(8, 7);
                            model.barcode = str.Substring(8, 7);
                            // dzc_bs is set to 22 here, and its two characters are cut from the
                            // front of the barcode, so 2212345 becomes 12345. Because the variable
                            // is shared, this value is also what the 5002 upload and the 5001 JSON
                            // path read next.
                            dzc_bs = "22";
                            if (!string.IsNullOrEmpty(dzc_bs))
                            {
                                var len = dzc_bs.Length;
                                model.barcode = model.barcode.Remove(0, len);
                            }
                            if (model.bm.Substring(0, 2) == "PP")
                            {
                                model.bm = model.bm.Remove(0, 2);
                            }
                            var price = str.Substring(15, 6);
                            // Price digits are decimal, so 001250 gives 12.50 before Digit(7) is
                            // applied.
                            model.dj_ls = (Convert.ToDecimal(price) / 100M).Digit(7);
                            int.TryParse(str.Substring(21, 1), out int czfs);
                            model.flag_czfs = (czfs == 1 ? 2 : 1);
                            int.TryParse(str.Substring(28, 3), out int yxq);
                            model.yxq = yxq;
                            // The name hex is read in 4-character groups through CodingToChinese.
                            // If its length is not divisible by 4, the last two characters are
                            // dropped first; if it is still not divisible, the name stays empty.
                            var mcStr = str.Split('B')[1].Split('C')[0].ToString();
                            string mcHex = mcStr;
                            if (mcHex.Length % 4 != 0)
                            {
                                mcHex = mcStr.Substring(0, mcStr.Length - 2);
                            }
                            if (mcHex.Length % 4 == 0)
                            {
                                for (int k = 0; k < mcHex.Length / 4; k++)
                                {
                                    var index = k * 4;
                                    model.mc += CodingUtil.CodingToChinese(mcHex.Substring(index, 4));


                                }
                            }
                        }
                        else if (str.StartsWith("!0W"))
                        {
                            // A doubled !0W!0W prefix loses its first three characters before any
                            // field is read.
                            if (str.StartsWith("!0W!0W"))
                            {
                                str = str.Remove(0, 3);
                            }
                            // The !0W layout uses delimiter letters. The price follows the first B
                            // up to the next C, the weighing flag follows the first C up to the
                            // next D, and shelf life follows the first D up to the next E. The
                            // name follows the first H up to the next I, with its last two
                            // characters dropped.
                            model.plu = str.Substring(3, 4);
                            model.barcode = str.Substring(9, 5);//2仅退批发码
                            model.bm = model.barcode;
                            var price = str.Split('B')[1].Split('C')[0].ToString();
                            model.dj_ls = (Convert.ToDecimal(price) / 100M).Digit(7);
                            int.TryParse(str.Split('C')[1].Split('D')[0].ToString(), out int czfs);
                            model.flag_czfs = (czfs == 1 ? 2 : 1);
                            int.TryParse(str.Split('D')[1].Split('E')[0].ToString(), out int yxq);
                            model.yxq = yxq;
                            var mcStr = str.Split('H')[1].Split('I')[0].ToString();
                            string mcHex = mcStr.Substring(0, mcStr.Length - 2);
                            if (mcHex.Length % 4 == 0)
                            {
                                for (int k = 0; k < mcHex.Length / 4; k++)
                                {
                                    var index = k * 4;
                                    model.mc += CodingUtil.CodingToChinese(mcHex.Substring(index, 4));
                                }
                            }
                        }
                        else
                        {
                            Log.Info("接收秤数据格式不相符：" + str);
                            return;
                        }
                        if (!string.IsNullOrEmpty(model.mc))
                        {
                            // Removes every U+E5E5 character from the name.
                            model.mc = model.mc.Replace(((char)0xE5E5).ToString(), "");
                        }
                        // The unit is kg for weighed items and the default unit otherwise. A
                        // 7-character code starting with 00 is then cut to its last five
                        // characters.
                        model.dw = model.flag_czfs == 2 ? _dw_str : "kg";
                        Log.Info($"商品名称:{model.mc}、编码:{model.bm}、单价:{model.dj_ls}、单位:{model.dw}、保质期:{model.yxq}、称重方式:{model.flag_czfs}");
                        if (model.bm.Length == 7 && model.bm.Substring(0, 2) == "00")
                        {
                            model.bm = model.bm.Substring(2, 5);
                        }
                        model.flag_state = 1;
                        // A PLU of 00000 is replaced by the last four characters of the barcode,
                        // so barcode 12345 gives 2345.
                        if (model.plu == "00000" && model.barcode.Length >= 4)
                        {
                            model.plu = model.barcode.Substring(model.barcode.Length - 4);
                        }
                        QueueUtil.Queue.Enqueue(model);
                    });
                }
            };
            tcp4001.OnErrorOccurred += (error) => Log.Info($"{Port4001}异常错误: {error}");
            tcp4001.StartTcpServer(Port4001);
            //***************************************************************************************************
            //顶尖新版传秤5002
            var udp5002 = new NetworkCommunicator();
            // This UDP handler has three modes: connection setup and handshake, upload of stored
            // goods to the scale while _send_start is true, and receiving goods from the scale
            // otherwise. The mode and the sequence counters live in the instance fields, so the
            // order of frames decides what each frame means.
            udp5002.OnUdpDataReceived += (evData, remoteEndPoint) =>
            {
                var hex16 = CodingUtil.Hex16ByteToHex16String(evData).ToLower();
                if (hex16 == null) return;
                // Frames from the two fixed controller addresses, or from source port 1024, are
                // ignored.
                if (remoteEndPoint.Address.ToString().Equals("192.168.1.1") || remoteEndPoint.Address.ToString().Equals("192.168.0.1") || remoteEndPoint.Port == 1024) return;
                Log.Info($"{Port5001}原始数据：{hex16}");
                //链接建立
                if (hex16.Contains("aa0000000071030000000006240f41434c4153b7dd"))
                {
                    // A connection-setup frame resets every sequence counter to its start value
                    // and gets a fixed setup reply.
                    _num1 = 0;
                    _num2 = 56;
                    _end1 = 0;
                    _end2 = 56;
                    _index1 = 0;
                    _index2 = 56;
                    udp5002.SendUdpDataAsync("aa00000000710300000001001faa4d33012808a9454c533330313030303030303000000073280a00000000020003001400060004000400545241434520202056330000000000000000000000000000000000000000000000004d330000a80300000000000000000000000000000000000000000000000000000000000000e007f8271027102710271027100000000041434c4153ae00000000000000000000a106000000000000000000004c5333434d58000000c800000000000000000130000008000000000100000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000b079".CodingStrToByte());
                }
                //握手
                else if (hex16.StartsWith("aa000000007003000000000724"))
                {
                    // A handshake frame gets a fixed acknowledgement and changes no state.
                    udp5002.SendUdpDataAsync("aa00000000800e000000000038".CodingStrToByte());
                }
                //传输开始
                else if (hex16.StartsWith("aa00000000603300000000003d"))
                {
                    // After an upload, the following transfer-start frames are refused. Each of
                    // the next five sends a zero-count reply while _send_stop climbs from 1 to 5.
                    // The sixth resets both fields without a reply, and the seventh starts a new
                    // upload.
                    if (_send_start || (_send_stop > 0 && _send_stop <= 5))
                    {
                        if (_send_stop == 5)
                        {
                            _send_stop = 0;
                            _send_start = false;
                            Log.Info("停止上捞" + _send_stop);
                        }
                        else
                        {
                            Log.Info("停止上捞" + _send_stop);
                            _send_start = false;
                            _send_stop++;
                            var sdata = "aa00000000603300000000104d00000000000000000000000000000000ba51";
                            udp5002.SendUdpDataAsync(sdata.CodingStrToByte());
                            Log.Info("发送" + sdata);
                        }
                    }
                    else
                    {
                        Log.Info("上捞模式");
                        _send_start = true;
                        _strList2.Clear();
                        // Upload mode puts the goods count from DAL.Count into the reply as four
                        // hex digits, so 300 gives 012c. x4 is only a minimum width, so a count
                        // above 0xffff makes the frame longer.
                        var count = DAL.Count<Tb_Shopsp>(null);
                        var sCount = count.ToString("x4");
                        var sdata = $"aa00000000603300000000104d{sCount}0000000000000000000000000000ba51";
                        udp5002.SendUdpDataAsync(sdata.CodingStrToByte());
                        Log.Info("发送" + sdata);
                    }
                }
                else
                {
                    //链接维持
                    if (_send_start && hex16.StartsWith("aa000000007003000000000"))
                    {
                        // In upload mode a keep-alive frame is answered with the current record
                        // index and second counter. Neither counter changes.
                        string idx1 = _index1.ToString("x4");
                        string idx2 = _index2.ToString("x4");
                        string data = "aa00000000800e" + idx1 + "0000" + idx2;
                        udp5002.SendUdpDataAsync(data.CodingStrToByte());
                        Log.Info("发送" + data);
                    }
                    //开始发送初始化数据 
                    //以下是构造的商品信息列表，根据长度但是要4的整倍数commitEvent
                    else if (_send_start)
                    {
                        // Records are built once per upload, on the first data frame, from every
                        // row that DAL.QueryList returns.
                        if (_index1 == 0 && _strList2.Count == 0)
                        {
                            foreach (Tb_Shopsp item in DAL.QueryList<Tb_Shopsp>(null))
                            {
                                StringBuilder sb = new StringBuilder();
                                // The 26 '#' characters reserve the header slot. They are replaced
                                // by the real 26-character header just before sending, so they
                                // never reach CodingStrToByte.
                                sb.Append("".PadLeft(26, '#')); //预留
                                sb.Append(item.plu.PadLeft(6, '0')); //PLU编号 小于5位字符要在有效数后面补0 
                                sb.Append(dzc_bs.PadLeft(2, '0')); //电子称编码
                                sb.Append("01".PadLeft(2, '0')); //发票部门
                                sb.Append(item.barcode.PadLeft(16, '0')); //16 位条码 
                                //popdesc名称
                                var tempStr = CodingUtil.Hex16ByteToHex16String(System.Text.Encoding.Default.GetBytes(item.mc)).ToLower();
                                sb.Append(tempStr.PadRight(80, '0')); //80位商品名称，
                                sb.Append("".PadRight(80, '0'));
                                sb.Append("".PadRight(80, '0'));
                                var f1 = "01".PadRight(5, '0');
                                sb.Append(f1);
                                var f2 = "2".PadRight(4, '0');
                                sb.Append(f2);
                                // Unit code: 7 for the half-kilogram units, 4 for the kilogram
                                // units, 9 for anything else.
                                var dj = item.dw.ToLower() == "500g" || item.dw == "斤" ? "7" : (item.dw.ToLower() == "kg" || item.dw == "千克" ? "4" : "9");
                                sb.Append(dj);
                                // Price is multiplied by 100 and truncated to int, so 12.5 gives
                                // 1250 and 12.345 gives 1234. It is then left-padded to 12 digits
                                // and right-padded to 96.
                                var dj4 = ((int)(item.dj_ls * 100)).ToString();
                                sb.Append(dj4.PadLeft(12, '0').PadRight(96, '0'));//商品单价  需要乘以100确保是int类型相乘，不丢失精度，太秤限制18位。
                                // Shelf life takes four hex digits, and the whole record is padded
                                // to 1054 characters.
                                sb.Append(item.yxq.ToString("x4").PadLeft(4, '0')); //保质期
                                var strC = sb.ToString().PadRight(1054, '0');
                                _strList2.Add(strC);
                            }
                        }

                        if (_index1 < _strList2.Count)
                        {
                            string strC = _strList2[_index1];
                            string idx1 = _index1.ToString("x4");
                            string idx2 = _index2.ToString("x4");
                            string idx3 = (_index2 + 2).ToString("x4");
                            // When _index1 is a nonzero multiple of 256, _index2 is advanced once
                            // more before the frame is compared.
                            if (_index1 != 0 && _index1 % 256 == 0) { _index2++; idx2 = _index2.ToString("x4"); }
                            // A record is sent only when the scale's frame ends with the expected
                            // index pair. For the first record, _index1 is 0 and _index2 is 56, so
                            // the frame must end 00000000038. The record goes out with header
                            // aa00000000602e00000002003a. Then _index2 becomes 57, _index1 becomes
                            // 1, and the acknowledgement aa00000000800e000100000039 follows.
                            if (hex16.StartsWith("aa00000000") && hex16.EndsWith(idx1 + "0000" + idx2))
                            {
                                strC = strC.Remove(0, 26);
                                string s1 = ("aa00000000602e" + idx1 + "0002" + idx3).PadRight(26, '0');
                                strC = strC.Insert(0, s1);
                                udp5002.SendUdpDataAsync(strC.CodingStrToByte());
                                Log.Info("发送" + strC);
                                // When idx2 ends in ff, _index2 wraps to 0 instead of going up by
                                // one.
                                if (idx2.EndsWith("ff")) _index2 = 0; else { _index2++; }
                                _index1++;
                                idx1 = _index1.ToString("x4");
                                idx2 = _index2.ToString("x4");
                                string data2 = "aa00000000800e" + idx1 + "0000" + idx2;
                                udp5002.SendUdpDataAsync(data2.CodingStrToByte());
                                Log.Info("发送" + data2);
                            }
                        }
                    }

                    //开始接受顶尖
                    else
                    {
                        //链路维持
                        if (hex16.StartsWith("aa00000000982e"))
                        {
                            // Each data frame in receive mode is acknowledged with _num1 as four
                            // hex digits and _num2 as two. With _num1 at 0 and _num2 at 56 this
                            // gives aa00000000800e000000000038. _num2 wraps to 0 after ff, and it
                            // is bumped once more when _num1's low byte was ff.
                            string _num1Str = Convert.ToInt32(_num1).ToString("x2").PadLeft(4, '0').ToLower();
                            string _num2Str = Convert.ToInt32(_num2).ToString("x2").PadLeft(2, '0').ToLower();
                            string aack = "aa00000000800e" + _num1Str + "000000" + _num2Str;
                            _num1++;
                            _num2++;
                            if (_num2Str == "ff") _num2 = 0;
                            if (_num1Str.EndsWith("ff")) _num2++;
                            udp5002.SendUdpDataAsync(aack.CodingStrToByte());
                            //接受实时数据
                            if (hex16.StartsWith("aa000000009812")) return;
                            // Fields are parsed on a worker task. Frames under 132 hex characters
                            // are dropped, and a frame too short for a later field throws, which
                            // the catch logs.
                            Task.Run(() =>
                            {
                                try
                                {
                                    if (hex16.Length < 132) return;
                                    Tb_Shopsp model = new Tb_Shopsp();
                                    // The name is 40 bytes of GB2312 at hex offset 52. An empty
                                    // name after trimming stops processing.
                                    var mc = hex16.Substring(52, 80).CodingStrToByte();
                                    model.mc = Encoding.GetEncoding("GB2312").GetString(mc).TrimEnd();
                                    if (string.IsNullOrEmpty(model.mc))
                                    {
                                        Log.Error("商品名称为空不处理：" + hex16);
                                        return;
                                    }
                                    // PLU keeps the last five of six characters. The two
                                    // characters at offset 32 are written into the shared dzc_bs.
                                    var plu = hex16.Substring(26, 6);
                                    model.plu = plu.Substring(1, 5);
                                    dzc_bs = hex16.Substring(32, 2);
                                    // The price field is read as decimal digits, not hex, so
                                    // 000000001250 gives 12.50. The single character before it
                                    // sets the weighing mode: 9, a, b or c give flag_czfs 2.
                                    decimal.TryParse(hex16.Substring(302, 12), out decimal price);
                                    model.dj_ls = (Convert.ToDecimal(price) / 100M).Digit(7);
                                    var czfs = hex16.Substring(301, 1);
                                    model.flag_czfs = (czfs == "9" || czfs == "a" || czfs == "b" || czfs == "c" ? 2 : 1);
                                    // Shelf life is the 4-character field at offset 408, converted
                                    // by GetHexadecimalValue.
                                    int.TryParse(CodingUtil.GetHexadecimalValue(hex16.Substring(408, 4)).ToString(), out int day);
                                    model.yxq = day;
                                    // The last six characters of the 16-character barcode field
                                    // are used. A leading 0 is dropped for bm, and barcode is
                                    // always the last five. So 012345 gives bm 12345 and barcode
                                    // 12345, while 912345 gives bm 912345 and barcode 12345.
                                    var barcode = hex16.Substring(36, 16);
                                    barcode = barcode.Substring(barcode.Length - 6);
                                    if (barcode.Substring(0, 1) == "0")
                                    {
                                        model.bm = barcode.Substring(1, 5);
                                    }
                                    else
                                    {
                                        model.bm = barcode;
                                    }
                                    model.mc = model.mc.Trim().Replace("\0", "");
                                    var barcode1 = barcode.Substring(barcode.Length - 5);
                                    model.barcode = barcode1;
                                    model.dw = model.flag_czfs == 2 ? _dw_str : "kg";
                                    Log.Info($"商品名称:{model.mc}、编码:{model.bm}、单价:{model.dj_ls}、单位:{model.dw}、保质期:{model.yxq}、称重方式:{model.flag_czfs}");
                                    if (string.IsNullOrEmpty(model.mc))
                                    {
                                        Log.Info("商品名称有误，不做处理");
                                        return;
                                    }
                                    if (model.bm.Length == 7 && model.bm.Substring(0, 2) == "00")
                                    {
                                        model.bm = model.bm.Substring(2, 5);
                                    }
                                    model.flag_state = 1;
                                    // id_sp copies id, which this handler does not set.
                                    model.id_sp = model.id;
                                    if (model.plu == "00000" && model.barcode.Length >= 4)
                                    {
                                        model.plu = model.barcode.Substring(model.barcode.Length - 4);
                                    }
                                    QueueUtil.Queue.Enqueue(model);
                                }
                                catch (Exception ex)
                                {
                                    Log.Error("顶尖新版传秤错误：" + ex.ToString());
                                }
                            });
                        }
                        else if (hex16.StartsWith("aa000000009812"))
                        {
                            // 9812 frames get the same kind of acknowledgement from their own
                            // _end1 and _end2 counters, and nothing is parsed.
                            string _num1Str = Convert.ToInt32(_end1).ToString("x2").PadLeft(4, '0').ToLower();
                            string _num2Str = Convert.ToInt32(_end2).ToString("x2").PadLeft(2, '0').ToLower();
                            string aack = "aa00000000800e" + _num1Str + "000000" + _num2Str;
                            _end1++;
                            _end2++;
                            if (_num2Str == "ff") _end2 = 0;
                            udp5002.SendUdpDataAsync(aack.CodingStrToByte());
                        }
                    }
                }

            };
            udp5002.OnErrorOccurred += (error) => Log.Info($"{Port5002}异常错误: {error}");
            udp5002.StartUdpListener(Port5002);

            //***************************************************************************************************
            //顶尖老版传秤5001
            var udp5001 = new NetworkCommunicator();
            // A datagram is treated as JSON when its text starts with { and ends with }. Anything
            // else goes to the raw binary protocol below.
            udp5001.OnUdpDataReceived += (evData, remoteEndPoint) =>
            {
                //JSON协议
                var str = CodingUtil.BytesToString(evData);
                if (str != null && str.StartsWith("{") && str.EndsWith("}"))
                {
                    Log.Info($"{Port5001}[{remoteEndPoint.ToString()}]原始数据：{str}");
                    // The id field of the JSON picks the action. Empty id gets a success reply, 1
                    // and 2 get a connection-success reply, and 3 sends every stored goods row
                    // back. Any other value is treated as a goods record.
                    var item = JsonConvert.DeserializeObject<Tb_Shopsp>(str, false);
                    if (string.IsNullOrEmpty(item.id))
                    {
                        udp5001.SendUdpDataAsync(JsonConvert.SerializeObject(new BaseResult() { Success = true, Message = new List<string>() { "下传成功" } }, "").StringToBytes());
                    }
                    else if (item.id == "1")//PC端获取称
                    {
                        udp5001.SendUdpDataAsync(JsonConvert.SerializeObject(new BaseResult() { Success = true, Message = new List<string>() { "连接成功" } }, "").StringToBytes());
                    }
                    else if (item.id == "2")//称端获取PC
                    {
                        udp5001.SendUdpDataAsync(JsonConvert.SerializeObject(new BaseResult() { Success = true, Message = new List<string>() { "连接成功" } }, "").StringToBytes());
                    }
                    else if (item.id == "3")//服务器请求下载商品
                    {
                        Log.Info($"下发商品到{remoteEndPoint}开始");
                        // Each goods row is sent as its own JSON datagram. The first send that
                        // throws ends the loop, and the log still reports the full row count.
                        var list = DAL.QueryList<Tb_Shopsp>(null).ToList();
                        foreach (var itemSp in list)
                        {
                            try
                            {
                                udp5001.SendUdpDataAsync(JsonConvert.SerializeObject(itemSp, "").StringToBytes());
                            }
                            catch (Exception ex)
                            {
                                Log.Info("Exception=>" + ex.Message);
                                break;
                            }
                        }
                        Log.Info($"下发商品到{remoteEndPoint}完成，总{list.Count}个商品");
                    }
                    else//json反序列化
                    {
                        try
                        {
                            // rj "1" is what makes the batch loop pass false as its rj flag when
                            // this record comes first. The URL-encoded name is decoded, and a
                            // 6-character code is prefixed with whatever dzc_bs another handler
                            // last set.
                            item.rj = "1";
                            var mc = HttpUtility.UrlDecode(item.mc);
                            item.mc = mc;
                            if (item.bm.Length == 6) { item.bm = dzc_bs + item.bm; }
                        }
                        catch (Exception ex)
                        {
                            // An exception here is discarded, and the record is still queued
                            // below.
                            var _ = ex.Message;
                        }
                        QueueUtil.Queue.Enqueue(item);
                    }
                }
                //原始协议
                else
                {
                    //过滤控制端
                    if (remoteEndPoint.Address.ToString().Equals("192.168.1.1") || remoteEndPoint.Address.ToString().Equals("192.168.0.1") || remoteEndPoint.Port == 1024) return;
                    // Raw frames must end with ten zero bytes; others are ignored.
                    // Connection-setup frames are ignored too.
                    var hex16 = CodingUtil.Hex16ByteToHex16String(evData).ToLower();
                    if (hex16 != null && !hex16.EndsWith("00000000000000000000")) return;
                    if (hex16.Contains("aa0000000071030000000006240f41434c4153b7dd"))
                    {//上位机(192.168.1.1）询问是否有秤信号，单片机应答，上位机下发商品信息(下载商品)。
                     //上位机(192.168.1.155）询问是否有秤信号，单片机应答ok
                        return;
                    }
                    if (hex16 != null)
                    {
                        Log.Info($"{Port5001}原始数据：{hex16}");
                        // Probe frames get fixed replies and go no further. 0e0100 gets 02,
                        // 0e0300ff0f and 0e0200 get their own fixed blocks, and the four
                        // 0e0300..0d variants get a mostly zero block.
                        if (hex16.Substring(0, 6) == "0e0100")
                        {
                            udp5001.SendUdpDataAsync("02".CodingStrToByte().ToArray());
                            return;
                        }
                        if (hex16.Substring(0, 10) == "0e0300ff0f")//快速信号
                        {
                            udp5001.SendUdpDataAsync("0e0300aa4c42312e3030aa12ab2710524800006234201807128001ac1e1c0000020000e000800500000041434c4153ae0000080100000b000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000".CodingStrToByte());
                            return;
                        }
                        if (hex16.Substring(0, 10) == "0e0300fc0d" || hex16.Substring(0, 10) == "0e0300fd0d" || hex16.Substring(0, 10) == "0e0300fe0d" || hex16.Substring(0, 10) == "0e0300ff0d")
                        {
                            udp5001.SendUdpDataAsync("0e030000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000".CodingStrToByte());
                            return;
                        }
                        if (hex16.Substring(0, 6) == "0e0200")
                        {
                            udp5001.SendUdpDataAsync("0e020087582332000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000000".CodingStrToByte());
                            return;
                        }

                        // Every remaining frame gets 02, but only frames that start with 0b0000
                        // and have at least 134 hex characters are parsed.
                        udp5001.SendUdpDataAsync("02".CodingStrToByte().ToArray());
                        if (string.IsNullOrWhiteSpace(hex16) || !hex16.Substring(0, 6).Equals("0b0000") || hex16.Length < 134)
                        {
                            Log.Info("接收数据错误：" + hex16);
                            return;
                        }
                        Task.Run(() =>
                        {
                            var model = new Tb_Shopsp();
                            if (!string.IsNullOrEmpty(hex16) && hex16.Length >= 134)
                            {
                                try
                                {
                                    // Layout: the name is 36 bytes of GB2312 from hex offset 6.
                                    // PLU is at 78 (last five of six), dzc_bs at 88, the decimal
                                    // price in hundredths at 92, and the weighing code at 100,
                                    // where 09 or 0a give flag_czfs 2.
                                    var mc = hex16.Substring(6, 72).CodingStrToByte();
                                    model.mc = Encoding.GetEncoding("GB2312").GetString(mc).TrimEnd();
                                    if (string.IsNullOrEmpty(model.mc))
                                    {
                                        Log.Error("商品名称为空不处理：" + hex16);
                                        return;
                                    }
                                    var plu = hex16.Substring(78, 6);
                                    model.plu = plu.Substring(1, 5);
                                    dzc_bs = hex16.Substring(88, 2);
                                    decimal.TryParse(hex16.Substring(92, 8), out decimal price);
                                    model.dj_ls = (Convert.ToDecimal(price) / 100M).Digit(7);
                                    var czfs = hex16.Substring(100, 2);
                                    model.flag_czfs = (czfs == "09" ? 2 : (czfs == "0a" ? 2 : 1));
                                    // Shelf life is two bytes, low byte first: 6d01 is swapped to
                                    // 016d, which is 365.
                                    var yxq = hex16.Substring(102, 4);
                                    int.TryParse(CodingUtil.GetHexadecimalValue(yxq.Substring(2, 2) + yxq.Substring(0, 2)).ToString(), out int yxqNum);
                                    model.yxq = yxqNum;
                                    // A leading 0 is dropped from the 6-character code, and
                                    // barcode is set equal to bm. A PLU of 00000 then takes the
                                    // barcode's last four characters.
                                    var barcode = hex16.Substring(128, 6);
                                    if (barcode.Substring(0, 1) == "0")
                                    {
                                        model.bm = barcode.Substring(1, 5);
                                    }
                                    else
                                    {
                                        model.bm = barcode;
                                    }
                                    model.barcode = model.bm;
                                    if (model.plu == "00000" && model.barcode.Length >= 4)
                                    {
                                        model.plu = model.barcode.Substring(model.barcode.Length - 4);
                                    }
                                }
                                catch (Exception ex)
                                {
                                    Log.Error("顶尖传秤错误：" + ex.ToString());
                                }
                            }
                            else
                            {
                                Log.Info("接收数据错误：" + hex16);
                                return;
                            }
                            Log.Info($"商品名称:{model.mc}、编码:{model.bm}、单价:{model.dj_ls}、单位:{model.dw}、保质期:{model.yxq}、称重方式:{model.flag_czfs}");
                            // Final defaults: a 7-character code starting with 00 is cut to five
                            // characters, the state is set to 1, and the unit follows the weighing
                            // mode.
                            if (model.bm.Length == 7 && model.bm.Substring(0, 2) == "00")
                            {
                                model.bm = model.bm.Substring(2, 5);
                            }
                            model.flag_state = 1;
                            model.dw = model.flag_czfs == 2 ? _dw_str : "kg";
                            model.id_sp = model.id;
                            QueueUtil.Queue.Enqueue(model);
                        });
                    }
                }
            };

            udp5001.OnErrorOccurred += (error) => Log.Info($"{Port5001}异常错误: {error}");
            udp5001.StartUdpListener(Port5001);
        }
    }
}
