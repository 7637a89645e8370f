/*
 * Moves data between the local store and a server for a point-of-sale client. It works either
 * through the message-queue service `_MQDataService` or, when UseWebApi holds, by handing the call
 * to a WebAPIBLL instance. Downloads (Init, Receive, Request, Get2, GetExchangeService) load rows
 * into temporary tables with DAL2.AddRange and then merge them into the live tables with DAL2.Add,
 * using the table list from DAL2.GetProjectReceive. Uploads either zip a copied SQLite file
 * holding sales headers, lines and payments, or post each order as signed JSON. The queue paths
 * share `_BinaryData` and the same temp files and folders, so each call sets Id, Mode, Body and
 * Length before SetParams and the service call.
 */
namespace JalriMex.EDI.BLL
{
    using JalriMex.EDI.DAL;
    using JalriMex.EDI.Model;
    using JalriMex.EDI.Utility;
    using Newtonsoft.Json.Linq;
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.IO;
    using System.Linq;
    using System.Threading;

    public class WebServiceBLL : BaseBLL
    {
        /// <summary>
        /// Init, Receive, Request and Resend hand over to this instance when UseWebApi is true.
        /// Send also hands over when uploadpostype is exactly "EDIAPI".
        /// </summary>
        private WebAPIBLL WebAPIBLL = new WebAPIBLL();

        /// <summary>
        /// Runs the one-time full download. It uploads a request package marking the receive
        /// tables, then waits for the server to build an init package, downloads and unpacks it,
        /// and merges every receive table into the live tables. It returns false on any failed step
        /// or caught exception.
        /// </summary>
        public bool Init() //初始化 Get   tb 一次都没下载完成过
        {
            if (UseWebApi)
            {
                return this.WebAPIBLL.Init();
            }
            try
            {
                // A single shop product row or pay row counts as already initialised, so the full
                // download only runs on an empty store.
                if ((DAL2.GetShopspCount() > 0) || (DAL2.GetPayCount() > 0))
                {
                    return true;
                }
                Log.Info("开始接收服务器初始化数据(init)");
                // The nlast SQL below runs against poslitedb_temp, so the working database is not
                // changed by building the request.
                File.Copy(poslitedb, poslitedb_temp, true); //复制一份downdata.db表名+nlast0
                DataTable dataTable = DAL2.GetProjectReceive(); //取得需要下载表
                string tableNlastSQL = DAL2.GetTableNlastSQL(dataTable); //不管什么后面全加0操作
                // A result of zero or less from ExecuteSQL counts as failure, and no request is
                // built or sent.
                if (new MiddleDbDAL(poslitedb_temp).ExecuteSQL(tableNlastSQL) <= 0)
                {
                    Log.Error("     导入中间数据库失败");
                    return false;
                }
                // The old zip is deleted first, so the existence check after compression can only
                // find a file made in this run.
                string fullPath = Path.GetFullPath(Path.Combine(data_temp, "request_all.zip"));
                if (File.Exists(fullPath))
                {
                    File.Delete(fullPath);
                }
                ZipFileUtil.ExeComp(data_temp_request, fullPath);
                // ExeComp's outcome is not returned here, so whether the zip file exists is the
                // only test of success.
                if (!File.Exists(fullPath))
                {
                    Log.Error("     压缩中间数据库失败");
                    return false;
                }
                FileInfo info2 = new FileInfo(fullPath);
                // Only Mode, Body and Length are set here. Id keeps whatever value the last call
                // left in the shared `_BinaryData`.
                _BinaryData.Mode = "init";
                _BinaryData.Body = StreamUtil.WriteFileToByte(fullPath);
                _BinaryData.Length = Convert.ToInt32(info2.Length);
                if (!SetParams())
                {
                    return false;
                }
                Log.Info("     开始调用初始化服务");
                // A null reply becomes an empty BaseResult, so reading State and Message below
                // cannot throw.
                JalriMex.EDI.MQDataService.BaseResult result = _MQDataService.Init(_BinaryData) ?? new JalriMex.EDI.MQDataService.BaseResult();
                // A reply that is not Done and has no message counts as still waiting. The loop
                // polls up to 200 times with 3000 ms (0xbb8) between calls: 200 × 3 s = 600 s, the
                // ten minutes named in the timeout log. A reply that is not Done but carries a
                // message is a hard failure and returns false at once.
                if ((result.State != ServiceState.Done) && string.IsNullOrEmpty(result.Message))
                {
                    for (int i = 1; i <= 200; i++)
                    {
                        Log.Info(string.Format("     正在等待初始化包({0}) ", i));
                        Thread.Sleep(0xbb8);
                        result = _MQDataService.Init(_BinaryData);
                        if (result.State == ServiceState.Done)
                        {
                            break;
                        }
                        // After the 200th attempt the loop only logs and exits. The method then
                        // goes on and stops at the Data check below if no address came back.
                        if ((i == 200) && (result.State != ServiceState.Done))
                        {
                            Log.Error("     等待超过10分钟，服务器未返回初始化包，请退出重新初始化");
                            break;
                        }
                    }
                }
                else if ((result.State != ServiceState.Done) && !string.IsNullOrEmpty(result.Message))
                {
                    Log.Error("     调用初始化服务失败：" + result.Message);
                    return false;
                }
                // Data from the service holds the download address of the init package. A Done
                // reply without an address still ends with false.
                string data = result.Data;
                if (string.IsNullOrEmpty(data))
                {
                    Log.Error("     未找到初始化包下载地址");
                    return false;
                }
                Log.Debug("     初始化包下载地址：" + data);
                string str3 = Path.GetFullPath(Path.Combine(data_temp, "init.zip"));
                if (File.Exists(str3))
                {
                    File.Delete(str3);
                }
                Log.Debug("     正在下载初始化包");
                if (!HttpUtil.DownLoad(data, str3, null))
                {
                    Log.Error("     初始化包下载失败");
                    return false;
                }
                Log.Info("     初始化包下载完成");
                // Unpacks into data_temp_receive. Every file found there afterwards is treated as
                // a SQLite database to read tables from.
                if (!ZipFileUtil.ExeAllDeComp(str3, data_temp_receive, true))
                {
                    Log.Error("     解压初始化包失败");
                    return false;
                }
                // Tables form the outer loop and unpacked files the inner one, so each receive
                // table is looked up in every file. For example, 3 tables and 2 files give 6
                // reads. A file that lacks the table only logs the error and adds nothing.
                foreach (DataRow row3 in dataTable.Rows)
                {
                    DirectoryInfo info3 = new DirectoryInfo(data_temp_receive);
                    foreach (FileInfo info4 in info3.GetFiles("*"))
                    {
                        MiddleDbDAL ldal = new MiddleDbDAL(info4.FullName);
                        DataTable dataTable2 = null;
                        try
                        {
                            dataTable2 = ldal.GetDataTable(row3["table_name"].ToString());
                        }
                        catch (Exception exception)
                        {
                            Log.Error("     " + exception.Message);
                        }
                        if ((dataTable2 != null) && (dataTable2.Rows.Count > 0))
                        {
                            // Rows go into the table named in im_from, not the live table_name.
                            // The live table is only touched by the merge below.
                            DAL2.AddRange(row3["im_from"].ToString(), dataTable2, true, true);
                        }
                    }
                }
                Log.Info("     开始从临时表导入正式表");
                // The merge runs only after all files have been read, so each live table is merged
                // once from its complete im_from table, filtered by im_filter. The count is logged
                // only when positive.
                foreach (DataRow row4 in dataTable.Rows)
                {
                    int num2 = DAL2.Add(row4["table_name"].ToString(), row4["im_from"].ToString(), row4["im_filter"].ToString());
                    if (num2 > 0)
                    {
                        Log.Info(string.Format("     成功导入正式表：{0} 记录数：{1}", row4["table_name"].ToString(), num2));
                    }
                }
                Log.Info("接收服务器初始化数据成功");
                return true;
            }
            catch (Exception exception2)
            {
                Log.Error("     初始化出错=>" + exception2.Message);
                return false;
            }
        }
                                                                                                                 
        /// <summary>
        /// Pulls one queued package (Id "get", Mode "query") and handles it by its Mode, then calls
        /// itself to fetch the next. A run keeps going until Get returns null or an exception is
        /// caught. The result of the recursive call is discarded, so the outer call returns true
        /// once its own package is handled.
        /// </summary>
        public bool Receive() //接收tb数据  EXE ---> WebApi
        {
            if (UseWebApi)
            {
                return this.WebAPIBLL.Receive();
            }
            
            try
            {
                
                Log.Info("开始接收服务器的基本数据(get)");  
                _BinaryData.Id = "get";
                _BinaryData.Mode = "query";
                if (!SetParams())
                {
                    return false;
                }
                JalriMex.EDI.MQDataService.BinaryData data = _MQDataService.Get(_BinaryData);
                if (data == null)
                {
                    Log.Info("     没有数据包下载");
                    return false;
                }
                // Mode is read through ToLower, so a null Mode throws and ends in the outer catch
                // with false. An "update" package carries a zipped data file in Body.
                if (data.Mode.ToLower() == "update")
                {
                    Log.Info("     开始处理已经接收的数据包");
                    string fullPath = Path.GetFullPath(Path.Combine(data_temp, "receive.zip"));
                    if (File.Exists(fullPath))
                    {
                        File.Delete(fullPath);
                    }
                    // A failed write is only logged. The decompression below is the step that
                    // decides whether processing goes on.
                    try
                    {
                        StreamUtil.WriteByteToFile(data.Body, fullPath);
                    }
                    catch (Exception exception)
                    {
                        Log.Error(exception.Message);
                    }
                    if (!ZipFileUtil.ExeAllDeComp(fullPath, data_temp_receive, true))
                    {
                        Log.Error("     解压数据包失败");
                        return false;
                    }
                    
                    // This is the same two-pass import as in Init. Every receive table is read
                    // from every unpacked file into its im_from table, and only then merged into
                    // the live tables.
                    DataTable projectReceive = DAL2.GetProjectReceive(); //下载TABLE项
                    foreach (DataRow row in projectReceive.Rows)
                    {
                        DirectoryInfo info2 = new DirectoryInfo(data_temp_receive);
                        foreach (FileInfo info3 in info2.GetFiles("*"))
                        {
                            MiddleDbDAL ldal = new MiddleDbDAL(info3.FullName);
                            DataTable dataTable = null;
                            try
                            {
                                dataTable = ldal.GetDataTable(row["table_name"].ToString());
                            }
                            catch (Exception exception2)
                            {
                                Log.Error("     " + exception2.ToString());
                            }
                            if ((dataTable != null) && (dataTable.Rows.Count > 0))
                            {
                                DAL2.AddRange(row["im_from"].ToString(), dataTable, true, true);
                            }

                            
                        }
                    }
                    
                    

                    Log.Info("     开始从临时表导入正式表");
                    foreach (DataRow row2 in projectReceive.Rows)
                    {
                        int num = DAL2.Add(row2["table_name"].ToString(), row2["im_from"].ToString(), row2["im_filter"].ToString());
                        if (num > 0)
                        {
                            Log.Info(string.Format("     成功导入正式表：{0} 记录数：{1}", row2["table_name"].ToString(), num));
                        }
                    }
                    Log.Info("     开始移除数据包MessageId：" + data.MessageId);
                    // Remove reuses the shared `_BinaryData`, so the Id, Mode and parameters set
                    // for Get are sent again along with this MessageId.
                    _BinaryData.MessageId = data.MessageId;
                    // The default result keeps State readable when Remove throws. A throw is then
                    // handled like a reply that is not Done.
                    JalriMex.EDI.MQDataService.BaseResult result = new JalriMex.EDI.MQDataService.BaseResult();
                    try
                    {
                        result = _MQDataService.Remove(_BinaryData);
                    }
                    catch (Exception exception3)
                    {
                        Log.Info("     移除数据包失败MessageId：" + data.MessageId);
                        Log.Error(exception3);
                    }
                    if (result.State == ServiceState.Done)
                    {
                        Log.Info("     数据包移除成功");
                    }
                    else
                    {
                        // Each retry waits 1000 ms (0x3e8). Failures are only logged, and the
                        // MessageId below is stored whatever the retries return.
                        for (int i = 0; i < 3; i++)
                        {
                            Thread.Sleep(0x3e8);
                            try
                            {
                                result = _MQDataService.Remove(_BinaryData);
                            }
                            catch (Exception exception4)
                            {
                                Log.Info("     第" + i + "" + 2 + "次移除数据包失败MessageId：" + data.MessageId);
                                Log.Error(exception4);
                            }
                        }
                    }
                    // Records the handled MessageId in the ini section "edi", key "messageid".
                    // Only the update path writes it; the fail path does not.
                    BaseUtil.ini.SetValue("edi", "messageid", data.MessageId);
                }
                else if (data.Mode.ToLower() == "fail") //数据包接收失败，未下载到数据
                {
                    // A "fail" package carries Begin and End instead of data. Any Mode other than
                    // "update" or "fail" skips both branches and goes straight to the next fetch.
                    Log.Info("     数据包接收失败，正在重传历史数据");
                    string str2 = data.Begin;
                    string str3 = data.End;
                    // Only a complete range triggers a resend. The fail package is then removed from
                    // the queue either way, so the next Get fetches the package after it.
                    if (!(string.IsNullOrEmpty(str2) || string.IsNullOrEmpty(str3)))
                    {
                        Resend(str2, str3); //重传
                    }
                    Log.Info("     开始移除数据包MessageId：" + data.MessageId);
                    _BinaryData.MessageId = data.MessageId;
                    JalriMex.EDI.MQDataService.BaseResult result2 = new JalriMex.EDI.MQDataService.BaseResult();
                    try
                    {
                        result2 = _MQDataService.Remove(_BinaryData);
                    }
                    catch
                    {
                        Log.Info("     移除数据包失败MessageId：" + data.MessageId);
                    }
                    if (result2.State == ServiceState.Done)
                    {
                        Log.Info("     移除数据包成功");
                    }
                    else
                    {
                        for (int j = 0; j < 3; j++)
                        {
                            Thread.Sleep(0x3e8);
                            try
                            {
                                result2 = _MQDataService.Remove(_BinaryData);
                            }
                            catch
                            {
                                Log.Info("     第" + j + "" + 2 + "次移除数据包失败MessageId：" + data.MessageId);
                            }
                        }
                    }
                }
                
                Log.Info("接收服务器的基本数据结束");
                Receive();
                return true;
            }
            catch (Exception exception5)
            {
                Log.Error("     接收服务器基本数据出错=>" + exception5.Message);
                return false;
            }
        }

        /// <summary>
        /// Refreshes products through Get2 and the tb_sp_pic table through GetExchangeService,
        /// ignoring both results. It then sends a query package (Id "send", Mode "query") built the
        /// same way as Init's. It returns true even when the service reports failure, and false
        /// only when the package cannot be built or an exception is caught, including one thrown
        /// out of GetExchangeService.
        /// </summary>
        public bool Request()
        {
            if (UseWebApi)
            {
                return this.WebAPIBLL.Request();
            }
            try
            {
                Get2();
                GetExchangeService("tb_sp_pic");
                Log.Info("开始向服务器发送基本数据请求(query)");
                File.Copy(poslitedb, poslitedb_temp, true);
                DataTable projectSend = DAL2.GetProjectReceive();
                string tableNlastSQL = DAL2.GetTableNlastSQL(projectSend);
                if (new MiddleDbDAL(poslitedb_temp).ExecuteSQL(tableNlastSQL) <= 0)
                {
                    Log.Error("     导入中间数据库失败");
                    return false;
                }
                string fullPath = Path.GetFullPath(Path.Combine(data_temp, "request.zip"));
                if (File.Exists(fullPath))
                {
                    File.Delete(fullPath);
                }
                ZipFileUtil.ExeComp(data_temp_request, fullPath);
                if (!File.Exists(fullPath))
                {
                    Log.Error("     压缩中间数据库失败");
                    return false;
                }
                FileInfo info2 = new FileInfo(fullPath);
                _BinaryData.Id = "send";
                _BinaryData.Mode = "query";
                _BinaryData.Body = StreamUtil.WriteFileToByte(fullPath);
                _BinaryData.Length = Convert.ToInt32(info2.Length);
                if (!SetParams())
                {
                    return false;
                }
                // A null reply becomes an empty BaseResult, so a null is logged as a failed
                // request instead of throwing.
                JalriMex.EDI.MQDataService.BaseResult result = _MQDataService.Send(_BinaryData) ?? new JalriMex.EDI.MQDataService.BaseResult();
                if (result.State == ServiceState.Done)
                {
                    Log.Info("向服务器发送基本数据请求成功");
                }
                else
                {
                    Log.Error("     向服务器发送基本数据请求失败=>" + result.Message);
                }
                return true;
            }
            catch (Exception exception)
            {
                Log.Error("     向服务器发送基本数据请求失败=>" + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Re-uploads sales data for the range rq_b to rq_e, which are passed to DAL1 unchanged,
        /// including null. The migration guard runs before the UseWebApi hand-off. While
        /// server_migration_start is "1" and local_init is not "1", neither path resends and the
        /// method returns false.
        /// </summary>
        public bool Resend(string rq_b = null, string rq_e = null) //原EXE单据下载对应WebApi  Download08
        {
            if ((DAL2.GetParm("server_migration_start") == "1") && (DAL2.GetLocal("local_init") != "1"))
            {
                return false;
            }
            if (UseWebApi)
            {
                return this.WebAPIBLL.Resend(rq_b, rq_e);
            }
            try
            {
                Log.Info("开始向服务器发送历史业务数据(resend)");
                // Each resend starts from a fresh copy, because File.Copy with overwrite replaces
                // the temp database, including rows left by an earlier run.
                File.Copy(poslitedb, poslitedb_temp, true);

                Log.Info($"     开始时间：{rq_b}" + $" 结束时间：{rq_e}");
                // Payments, headers and lines are read in that order, and each must return rows.
                // The first empty read ends with true and nothing sent, even if earlier rows were
                // already written into the temp copy.
                DataTable skc = DAL1.GetSkcTable(rq_b, rq_e);
                if ((skc == null) || (skc.Rows.Count <= 0))
                {
                    Log.Info("     所选时间段没有数据上传");
                    return true;
                }
                MiddleDbDAL ldal = new MiddleDbDAL(poslitedb_temp);
                // The counts are only logged: num holds payment rows, num2 header rows and num3
                // line rows.
                int num = ldal.AddRange("td_ls_sk", skc);

                DataTable dataTable1 = DAL1.GetLs1Table(rq_b, rq_e);
                if ((dataTable1 == null) || (dataTable1.Rows.Count <= 0))
                {
                    Log.Info("     所选时间段没有数据上传");
                    return true;
                }
                int num2 = ldal.AddRange("td_ls_1", dataTable1);

                DataTable dataTable2 = DAL1.GetLs2Table(rq_b, rq_e);
                if ((dataTable2 == null) || (dataTable2.Rows.Count <= 0))
                {
                    Log.Info("     所选时间段没有数据上传");
                    return true;
                }
                int num3 = ldal.AddRange("td_ls_2", dataTable2);

                string fullPath = Path.GetFullPath(Path.Combine(data_temp, "send.zip"));
                
                if (File.Exists(fullPath))
                {
                    File.Delete(fullPath);
                }
                ZipFileUtil.ExeComp(data_temp_request, fullPath);
                if (!File.Exists(fullPath))
                {
                    Log.Info("     中间数据库压缩失败");
                    return false;
                }
                FileInfo info2 = new FileInfo(fullPath);
                _BinaryData.Id = "send";
                // Mode "update" marks a data upload, where Request uses "query" on the same Id
                // "send".
                _BinaryData.Mode = "update";
                _BinaryData.Body = StreamUtil.WriteFileToByte(fullPath);
                _BinaryData.Length = Convert.ToInt32(info2.Length);
                if (!SetParams())
                {
                    return false;
                }
                // There is no null guard here. A null reply throws on State, and the catch below
                // returns false.
                JalriMex.EDI.MQDataService.BaseResult result = _MQDataService.Send(_BinaryData);
                if (result.State == ServiceState.Done)
                {
                    Log.Info(string.Format("     收款表重传({0})条数据", num));
                    Log.Info(string.Format("     零售表体重传({0})条数据", num3));
                    Log.Info(string.Format("     零售表头重传({0})条数据", num2));
                    Log.Info("向服务器发送历史业务数据成功");
                }
                else
                {
                    Log.Error("向服务器发送历史业务数据失败=>" + result.Message);
                }
                return true;
            }
            catch (Exception exception)
            {
                Log.Error("向服务器发送历史业务数据失败=>" + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Uploads sales that are not yet sent. Under the migration guard it returns false. In
        /// "interface" mode it first tries Send2 and falls through to the other paths only when
        /// Send2 returns false. The Web API path is used next if configured. Otherwise it builds
        /// temp tables, checks their totals, packs them into the temp SQLite copy and sends them as
        /// Mode "update".
        /// </summary>
        public bool Send() //单据上传方法
        {
            try
            {
                if ((DAL2.GetParm("server_migration_start") == "1") && (DAL2.GetLocal("local_init") != "1"))
                {
                    return false;
                }
                if (uploadpostype == "interface")
                {
                    if (Send2())
                    {
                        return true;
                    }
                }

                // Appending "" only turns a null into an empty string; ToUpper applies to the
                // empty literal. So only the exact upper-case value "EDIAPI" matches.
                if (UseWebApi || "EDIAPI".Equals(uploadpostype + "".ToUpper()))
                {
                    return this.WebAPIBLL.Send(true);
                }

                Log.Info("开始向服务器发送业务数据(send)");
                File.Copy(poslitedb, poslitedb_temp, true);
                DateTime d = DateTime.Now;        //减三十秒
                // Orders newer than the cutoff wait for a later run. For example, a run at
                // 10:15:40 gives end_time 10:15:10, and only orders up to that time are counted
                // and copied.
                d = d.AddSeconds(-30);                           //结束时间为上传时间的前30秒
                string end_time = d.ToString("yyyy-MM-dd HH:mm:ss");
                if (DAL1.GetLs1Count(end_time) <= 0)                                            //取上传数据，上传时间在当前时间-30秒之前的零售单，计数   
                {
                    Log.Info("     没有业务数据上传");
                    return true;
                }

                // Only -2 counts as failure here; any other return goes on to refill the temp
                // tables.
                if (DAL1.DeleteDataTmp() == -2)
                {
                    Log.Error("     清空上传数据的临时表出错");
                    return false;
                }
                

                // Each of the three temp inserts must add at least one row. A zero at any step
                // aborts before anything is packed.
                int num = DAL1.AddLs1Tmp(end_time);  //除去3个新字段  插入临时表1
                if (num <= 0)
                {
                    Log.Error("     插入数据到td_ls_1_tmp出错");
                    return false;
                }
                Log.Debug($"     td_ls_1_tmp记录条数({num})");

                int num2 = DAL1.AddSkTmp();         //插入临时收款表，td_ls_sk_tmp【sk：收款】
                if (num2 <= 0)
                {
                    Log.Error("     插入数据到td_ls_sk_tmp出错");
                    return false;
                }
                Log.Debug($"     td_ls_sk_tmp记录条数({num2})");

                int num3 = DAL1.AddLs2Tmp();            //【2：零售表身】
                if (num3 <= 0)
                {
                    Log.Error("     插入数据到td_ls_2_tmp出错");
                    return false;
                }
                Log.Debug($"     td_ls_2_tmp记录条数({num3})");


                decimal num4;                           //工作应收金额     明细表合计
                decimal num5;                           //收款表合计
                decimal num6;                           //表头条目总金额总计
                decimal num7;                           //表头应收金额总计
                num4 = 0;
                num5 = 0;
                num6 = 0;
                num7 = 0;

                
                // The first column of the header total is checked against the line total and the
                // second against the payment total. Both checks compare after rounding to 7
                // decimals. For example, 150.00000004 and 150 both round to 150.0000000 and pass,
                // while 150.0000001 against 150 fails.
                DataTable ls1result = DAL1.GetLs1TmpTotal(); //临时表头     总计
                if ((ls1result != null) && (ls1result.Rows.Count > 0))
                {
                    num6 = Convert.ToDecimal(ls1result.Rows[0][0]);
                    num7 = Convert.ToDecimal(ls1result.Rows[0][1]);
                }

                DataTable ls2result = DAL1.GetLs2TmpTotal(); //临时表身     总计
                if ((ls2result != null) && (ls2result.Rows.Count > 0))
                {
                    num4 = Convert.ToDecimal(ls2result.Rows[0][0]);
                }
                if (Math.Round(num6, 7) != Math.Round(num4, 7)) //四舍五入
                {
                    Log.Error("     临时明细表总金额:" + num4 + "不等于表头商品总金额:" + num6);
                    // Only the header-to-line mismatch calls CheckLs. The header-to-payment
                    // mismatch below returns false without it.
                    DAL1.CheckLs();
                    return false;
                }
                DataTable skresult = DAL1.GetSkTmpTotal();   //临时收款表     总计
                if ((skresult != null) && (skresult.Rows.Count > 0))
                {
                    num5 = Convert.ToDecimal(skresult.Rows[0][0]);
                }
                if ((Math.Round(num7, 7)) != (Math.Round(num5, 7)))
                {
                    Log.Error("     临时收款表金额汇总: " + num5 + "不等于表头应收金额:" + num7);
                    return false;
                }
                Log.Debug("     临时表传输数据记录验证完成");
                
                // For each send table, its name goes into tablelist in the temp copy, and the rows
                // DAL1.GetTmpDataTable returns for it are copied in. The first table that fails
                // any of these steps ends the method with true and nothing sent. The temp tables
                // then stay filled until the next Send clears them through DeleteDataTmp.
                DataTable projectSend = DAL2.GetProjectSend();
                MiddleDbDAL ldal2 = new MiddleDbDAL(poslitedb_temp);
                foreach (DataRow row in projectSend.Rows)
                {
                    // The table name is placed into the SQL by string formatting, straight from
                    // the project send list.
                    string sql = string.Format("insert into tablelist (name) values('{0}')", row["table_name"]);
                    if (ldal2.ExecuteSQL(sql) <= 0)
                    {
                        Log.Error($"     {row["table_name"]}插入nlast值失败");
                        return true;
                    }

                    DataTable dtTmp = DAL1.GetTmpDataTable(row["table_name"].ToString());
                    if ((dtTmp == null) || (dtTmp.Rows.Count <= 0))
                    {
                        Log.Error("     中间表" + row["table_name"] + "插入数据条数为空");
                        return true;
                    }
                    if (ldal2.AddRange(row["table_name"].ToString(), dtTmp) <= 0)
                    {
                        Log.Error($"     {row["table_name"]}表数据插入SQLite数据库失败");
                        return true;
                    }
                }
                string fullPath = Path.GetFullPath(Path.Combine(data_temp, "send.zip"));
                if (File.Exists(fullPath))
                {
                    File.Delete(fullPath);
                }
                ZipFileUtil.ExeComp(data_temp_request, fullPath);
                if (!File.Exists(fullPath))
                {
                    Log.Error("     文件：" + fullPath + "不存在");
                    return false;
                }
                FileInfo info = new FileInfo(fullPath);
                _BinaryData.Id = "send";
                _BinaryData.Mode = "update";
                _BinaryData.Body = StreamUtil.WriteFileToByte(fullPath);
                _BinaryData.Length = Convert.ToInt32(info.Length);
                if (!SetParams())
                {
                    return false;
                }
                // There is no null guard here. A null reply throws on State, and the outer catch
                // returns false.
                JalriMex.EDI.MQDataService.BaseResult result = _MQDataService.Send(_BinaryData);
                if (result.State == ServiceState.Done)
                {
                    Log.Info(string.Format("     业务表(收款数据)上传记录({0})条", num2));
                    Log.Info(string.Format("     业务表(零售单体)上传记录({0})条", num3));
                    Log.Info(string.Format("     业务表(零售单头)上传记录({0})条", num));
                    Log.Info("向服务器发送业务数据成功");
                    // After a Done reply, DeleteAddTmpTable must report a positive count before
                    // the three Delete…ExistsTmp calls run. If it reports zero or less, they are
                    // skipped and false is returned.
                    if (DAL1.DeleteAddTmpTable() > 0)     //调用数据库函数old_ls1/2。  /order, fahuor -->orderc, fahuorc 清零
                    {
                        DAL1.DeleteLs1ExistsTmp();
                        DAL1.DeleteLs2ExistsTmp();
                        DAL1.DeleteSkExistsTmp();
                    }
                    else
                    {
                        Log.Error("     业务数据移入C表出错");
                        return false;
                    }
                }
                else
                {
                    // A failed service reply still returns true. The temp tables are rebuilt from
                    // scratch on the next run.
                    Log.Error("     上传单据失败，请联系管理员=>" + result.Message);
                }
                return true;
            }
            catch (Exception exception)
            {
                Log.Error("     上传业务数据出错=>" + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// True only when down_uploadpostype is exactly "EDIAPI". A null value becomes "" through
        /// the concatenation, so the check never throws.
        /// </summary>
        private bool UseWebApi
        {
            get
            {
                if ("EDIAPI".Equals(down_uploadpostype + "".ToUpper()))
                {
                    return true;
                }
                return false;
            }
        }
        /// <summary>
        /// Posts each unsent order separately as signed JSON to AddPosOrder. An order is skipped
        /// when its lines or payments are empty or its totals do not match. Single orders that fail
        /// never stop the loop, so the method returns true unless an exception escapes, and false
        /// only then.
        /// </summary>
        private bool Send2()
        {
            try
            {
                BaseResult re = new BaseResult();//发送结果//记录数量 
                re.Success = true;

                // Unlike Send, this count takes no cutoff time, so orders are not held back by the
                // 30-second margin.
                if (DAL1.GetLs1Count() == 0)
                {
                    Log.Info("     暂无业务单据上传");
                    return true;
                }
                List<Td_Ls_1> lsList = DAL1.GetLs1();               
                foreach (Td_Ls_1 ls in lsList)
                {
                    List<Td_Ls_2> ls2List = DAL1.GetLs2(ls.id);
                    List<Td_Ls_Sk> lssk = DAL1.GetLsSk(ls.id);
                    // An order with no lines or no payments calls CheckLs and is skipped without
                    // being posted.
                    if (ls2List.Count <= 0)
                    {
                        Log.Info("上传单据 单号: " + ls.dh + "数据上传检验 2表为空");
                        DAL1.CheckLs();
                        continue;
                    }
                    else if (lssk.Count <= 0)
                    {
                        Log.Info("上传单据 单号: " + ls.dh + "数据上传检验 sk表为空");
                        DAL1.CheckLs();
                        continue;
                    }
                    
                    decimal je;
                    decimal ye=0;
                    decimal ls_1_je = 0;
                    decimal je_ys = 0;
                   
                    je = Convert.ToDecimal(ls.je_mxtotal);  //mx条目
                    je_ys = Convert.ToDecimal(ls.je_ys);    //应收总额ys
                    
                    // These are the same 7-decimal checks as in Send, but per order. For example,
                    // lines of 30 and 20 pass against a je_mxtotal of 50, and the payment je
                    // values must then add up to je_ys.
                    ls_1_je = ls2List.Sum(t => t.je);       //分明细求总  单据金额总计
                    if ((Math.Round(je, 7)) != (Math.Round(ls_1_je, 7)))
                    {
                        Log.Info("上传单据 单号:" + ls.dh + "     临时明细表总金额:" + ls_1_je + "不等于表头商品总金额:" + je);
                        DAL1.CheckLs();
                        continue;
                    }
                    ye = lssk.Sum(t => t.je);               //分类  汇总求和

                    if ((Math.Round(je_ys, 7)) != (Math.Round(ye, 7)))
                    {
                        Log.Info("上传单据 单号:" + ls.dh + "     临时收款表金额汇总: " + ye + "不等于表头应收金额:" + je_ys);
                        continue;
                    }
                    #region 校验
                    Log.Debug("     临时表传输数据记录验证完成");
                    #endregion
                    // check_isload is consulted only when flag_special_business is "1". When it
                    // returns nonzero the post is skipped and re keeps its previous value. Because
                    // re starts as success, such an order is moved and deleted without a post,
                    // unless the last post made in this run failed.
                    int isload = 0;
                    if (flag_special_business == "1")
                    {
                        isload = DAL1.check_isload(ls.id);
                    }
                    if (isload == 0)
                    {
                        Td_Ls_12Sk s = new Td_Ls_12Sk();
                        s.ls_1_data = ls;
                        s.ls_2_data = ls2List;
                        s.ls_sk_data = lssk;   //3个List

                        // The sign is computed over id_shop, id_masteruser and data before "sign"
                        // itself is added, so the signature does not cover its own value.
                        Dictionary<string, string> pars = new Dictionary<string, string>();
                        pars.Add("id_shop", id_shop);
                        pars.Add("id_masteruser", id_masteruser);
                        pars.Add("data", JsonConvert.SerializeObject(s, ""));
                        string sign = SignUtil.SignRequest(pars, ticket);
                        pars.Add("sign", sign);

                        re = DoWebPost(busin_url + "/PosMQService/AddPosOrder", pars, false, true); //调用API
                    }
                    if (re.Success)
                    {   
                   
                        // The move runs before the delete. When the move fails, the order is left
                        // in place and not deleted.
                        if (DAL1.DeleteAddTmpTable(ls.id) == false)
                        {
                            Log.Info("转移零售单C失败 单号:" + ls.dh);
                            continue;
                        }
                        if (DAL1.DeleteLs1ExistsTmp(ls.id) == false)
                        {
                            Log.Info("删除零售单失败 单号:" + ls.dh);
                            continue;
                        }
                        Log.Info("上传零售单 单号:" + ls.dh);
                    }
                }
            }
            catch (Exception exception)
            {
                Log.Info("上传单据=>Exception=>" + exception.Message);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Re-posts orders in the range rq_b to rq_e from the tables read by the GetLs1c, GetLs2c
        /// and GetLsSkc calls. It applies the same per-order checks as Send2, but does not call
        /// check_isload and moves or deletes nothing afterwards. It returns false under the
        /// migration guard or on an exception, and true otherwise.
        /// </summary>
        public bool ReSend2(string rq_b, string rq_e) //重传单据
        {
            try
            {
                BaseResult re = new BaseResult(); //发送结果
                re.Success = true;
                if ((DAL2.GetParm("server_migration_start") == "1") && (DAL2.GetLocal("local_init") != "1"))
                {
                    return false;
                }
                
               
                List<Td_Ls_1> lsList = DAL1.GetLs1c(rq_b, rq_e);
                 
                foreach (Td_Ls_1 ls in lsList)
                {
                    List<Td_Ls_2> ls2List = DAL1.GetLs2c(ls.id);
                    List<Td_Ls_Sk> lssk = DAL1.GetLsSkc(ls.id);
                    if (ls2List.Count <= 0)
                    {
                        Log.Info("重传单据 单号: " + ls.dh + "数据上传检验 2表为空");
                        DAL1.CheckLs();
                        continue;
                    }
                    else if (lssk.Count <= 0)
                    {
                        Log.Info("重传单据 单号: " + ls.dh + "数据上传检验 sk表为空");
                        DAL1.CheckLs();
                        continue;
                    }
                    
                    decimal je;
                    decimal ye = 0;
                    decimal ls_1_je = 0;
                    decimal je_ys = 0;
                    
                    je = Convert.ToDecimal(ls.je_mxtotal);
                    je_ys = Convert.ToDecimal(ls.je_ys);
                    ls_1_je = ls2List.Sum(t => t.je);
                    if (Math.Round(je, 7) != Math.Round(ls_1_je, 7))
                    {
                        Log.Info("传单据 单号:" + ls.dh + "     临时明细表总金额:" + ls_1_je + "不等于表头商品总金额:" + je);
                        DAL1.CheckLs();
                        continue;
                    }
                    ye = lssk.Sum(t => t.je);
                    if ((Math.Round(je_ys, 7)) != (Math.Round(ye, 7)))
                    {
                        Log.Info("传单据 单号:" + ls.dh + "     临时收款表金额汇总: " + ye + "不等于表头应收金额:" + je_ys);
                        continue;
                    }
                    #region 校验
                    Log.Debug("     临时表传输数据记录验证完成");
                    #endregion
                    Td_Ls_12Sk s = new Td_Ls_12Sk();
                    s.ls_1_data = ls;
                    s.ls_2_data = ls2List;
                    s.ls_sk_data = lssk;                   

                    Dictionary<string, string> pars = new Dictionary<string, string>();
                    pars.Add("id_shop", id_shop);
                    pars.Add("id_masteruser", id_masteruser);
                    pars.Add("data", JsonConvert.SerializeObject(s, ""));
                    string sign = SignUtil.SignRequest(pars, ticket);
                    pars.Add("sign", sign);

                    re = DoWebPost(busin_url + "/PosMQService/AddPosOrder", pars, false, true);
                    // A failed post is not logged here. The order is simply not reported and the
                    // loop moves on.
                    if(re.Success)
                    {
                        Log.Info("重传零售单 单号:" + ls.dh);
                    }
                }
            }
            catch (Exception exception)
            {
                Log.Info("重传单据=>Exception=>" + exception.Message);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Downloads products newer than the local tb_shopsp nlast value. The rows go into
        /// tb_shopsp_tmp and are then merged into tb_shopsp by matching id. It returns false only
        /// on an exception; a failed post or an empty reply both return true.
        /// </summary>
        private bool Get2()
        {
            try
            {
                BaseResult re = new BaseResult();
                string nlast = DAL2.GetNlast("tb_shopsp");
                Dictionary<string, string> pars = new Dictionary<string, string>();
                pars.Add("id_masteruser", id_masteruser);
                pars.Add("id_shop", id_shop);
                pars.Add("nlast", nlast.ToString());
                string sign = SignUtil.SignRequest(pars, ticket);
                pars.Add("sign", sign);
                re = DoWebPost(busin_url + "/ShopspService/GetShopspBynlast", pars, false, false);   //调用API
                if (re.Success)
                {
                    // Data is turned into a DataTable; a null Data becomes "" through the
                    // concatenation. No rows means nothing to merge.
                    DataTable dt = ConvertUtil.ToDataTable(re.Data + ""); //转换成DataTable
                    if (dt == null || dt.Rows.Count <= 0)
                    {
                        return true;
                    }
                    dt.TableName = "tb_shopsp";
                    DAL2.AddRange("tb_shopsp_tmp", dt, true, true);
                    Log.Info("     开始从临时表导入正式表");
                    // The filter matches rows on id between the live table and the temp table.
                    int row = DAL2.Add("tb_shopsp", "tb_shopsp_tmp", "tb_shopsp.id=tb_shopsp_tmp.id");
                    if (row > 0)
                    {
                        Log.Info(string.Format("     成功导入正式表：tb_shopsp 记录数：{0}", row));
                    }

                }
            }
            catch (Exception exception)
            {
                Log.Info("下载商品=>Exception=>" + exception.Message);
                return false;
            }
            return true;
        }
        /// <summary>
        /// Asks /ExchangeService/Get for rows newer than each receive table's nlast. With tableName
        /// set, only that table is requested. Each table returned as a non-empty array is loaded
        /// into its "_tmp" table and merged. It returns the service result, with a default message
        /// filled in when the first message is empty.
        /// </summary>
        public BaseResult GetExchangeService(string tableName = null)
        {
            BaseResult bk = new BaseResult();
            bk.Success = true;
            List<TableNlast> list = new List<TableNlast>();
            DataTable dataTable = DAL2.GetProjectReceive();             //GetProjectReceive 取得从数据库需要下载的表

            foreach (DataRow dr in dataTable.Rows)                  //DataTable想要枚举其中的DataRow可以使用foreach DataTable.Rows
            {
                // table_mc is sent as the display name and table_name as the key the server uses
                // in its reply.
                list.Add(new TableNlast { name = dr["table_mc"].ToString(), table = dr["table_name"].ToString() });
            }
            if (!string.IsNullOrEmpty(tableName))
            {
                // A tableName that is not in the receive list leaves an empty list, and the
                // request is still posted with an empty JSON array.
                list = (list.Where(t => t.table == tableName)).ToList();
            }
            foreach (TableNlast t in list)
            {
                string nlast = DAL2.GetNlast(t.table);   //取downdata.db中nlast max值
                // Convert.ToInt64 turns a null string into 0 but throws on empty or non-numeric
                // text. This method has no try around it, so the exception reaches the caller.
                t.nlast = Convert.ToInt64(nlast);
            }

            string jsonStr = JsonConvert.SerializeObject(list, "");
            Dictionary<string, string> pars = new Dictionary<string, string>();
            pars.Add("id_masteruser", id_masteruser);
            pars.Add("id_shop", id_shop);
            // Unlike Get2 and Send2, no sign parameter is added to this request.
            pars.Add("json_str", jsonStr);  

            bk = DoWebPost(busin_url + "/ExchangeService/Get", pars, true, false);    //调用API
            if (bk.Success)
            {
                // The reply Data is read as a JSON object keyed by table name, each value an array
                // of row objects.
                Dictionary<string, object> dictionaryStr = JsonConvert.DeserializeObject<Dictionary<string, object>>(bk.Data.ToString()); //反序列化字典

                foreach (var item in dictionaryStr)
                {
                    // Values that are not arrays, or arrays with no elements, are skipped.
                    JArray jArr = dictionaryStr[item.Key] as JArray;
                    if (jArr != null && jArr.Count > 0)
                    {
                        try
                        {
                            DataTable dtRe = this.ToDataTable(jArr);
                            
                            if (dtRe != null && dtRe.Rows.Count > 0)
                            {
                                dtRe.TableName = item.Key;
                                // Rows are loaded into key + "_tmp", but the merge reads from
                                // im_from of the matching receive row. The merge picks up these
                                // rows only when im_from names that same "_tmp" table.
                                DAL2.AddRange(item.Key + "_tmp", dtRe, true, true);
                                foreach (DataRow d in dataTable.Rows)
                                {
                                    if (d["table_name"].ToString() != item.Key)
                                        continue;
                                    int row = DAL2.Add(d["table_name"].ToString(), d["im_from"].ToString(), d["im_filter"].ToString());
                                    if (row > 0)
                                    {
                                        Log.Info(string.Format("     成功导入正式表：{0} 记录数：{1}", d["table_name"].ToString(), row));
                                    }
                                }
                            }
                        }
                        catch (Exception ex) { Log.Info("数据交换异常 " + ex); }

                    }
                }
            }

            // An empty Message list or an empty first entry is replaced by the default completion
            // text. Any other message is returned unchanged.
            var msg = bk.Message.FirstOrDefault();
            if (string.IsNullOrEmpty(msg))
            {
                msg = "数据同步完成";
                bk.Message.Clear();
                bk.Message.Add(msg);
            }
            return bk;
            
        }

        /// <summary>
        /// Converts a JSON array of objects into a DataTable with every column typed as string. It
        /// returns null for a null or empty array, or when the first object has no properties.
        /// </summary>
        private DataTable ToDataTable(JArray dataArr)
        {
            DataTable tb = new DataTable();
            try
            {
                if (dataArr == null || dataArr.Count <= 0)
                    return null;

                // Columns come only from the first element. For example, if the first is {id, mc}
                // and a later one is {id, price}, that later row gets id, an empty mc, and its
                // price is dropped. A first element that is not an object fails the cast and lands
                // in the catch.
                IEnumerable<JProperty> itmp = ((JObject)dataArr.First).Properties();
                List<string> columnsName = new List<string>();
                if (itmp == null || itmp.Count() <= 0)
                    return null;
                foreach (JProperty jp in itmp)
                {
                    if (!columnsName.Contains(jp.Name))
                    {
                        columnsName.Add(jp.Name);
                    }
                    tb.Columns.Add(jp.Name, typeof(string));
                }
                foreach (JObject jo in dataArr)
                {                    
                    // The parsed copy is only used to test whether a property exists. Missing
                    // properties are added to the original jo as "", so jo[col] is never null, and
                    // the caller's array objects are changed by this.
                    JObject jsonParser = JObject.Parse(jo.ToString());                    
                    DataRow tempDataRow = tb.NewRow(); //处理数据为空的情况
                    foreach (string col in columnsName)
                    {
                        if (jsonParser.Property(col) == null)
                        {
                            jo.Add(col, "");
                        }
                        tempDataRow[col] = jo[col].ToString();
                    }
                    tb.Rows.Add(tempDataRow);
                }
            }
            catch (Exception exception)
            {
                // The catch returns the partly built table, not null. It may have columns and some
                // rows, or nothing at all.
                Log.Info("ToDataTable=>Exception=>" + exception.Message);
            }
            return tb;
        }
    }
}
