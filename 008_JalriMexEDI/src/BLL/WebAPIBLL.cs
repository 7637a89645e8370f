/*
 * Exchanges data with a business server through JSON posts to its /api/mqs endpoints: a one-time
 * full download, incremental query requests, pickup of prepared packages, and batched upload of
 * local sales records, plus a resend of a date range. Every request reuses the single BinaryData
 * envelope tp, filled from BaseBLL fields in the constructor; each call overwrites Id, Mode,
 * DataProcess and Body before serializing it. Downloaded data, either a zip of XML files or an
 * inline gzipped XML body, becomes DataTables that are written into "<table>_tmp" tables and
 * merged by DAL2.InsertOrUpdate for each matching row of DAL2.GetProjectReceive. Uploads stage
 * records in temp tables through DAL1, check their totals, gzip the DataSet XML and post it, then
 * move and delete the local records.
 */
namespace JalriMex.EDI.BLL
{
    using JalriMex.EDI.Model;
    using JalriMex.EDI.Utility;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.Data;
    using System.IO;
    using System.Text;
    using System.Threading;

    public class WebAPIBLL : BaseBLL
    {
        /// <summary>
        /// Shared request envelope for every call in this class. Fields not reset by a method keep
        /// their last value; for example, MessageId set during Receive is still present in later
        /// requests.
        /// </summary>
        private BinaryData tp = new BinaryData();

        /// <summary>
        /// Mode starts as "query". id_lszd fills both From and ValidCode, and id_shop fills both
        /// AllowKey and Branch.
        /// </summary>
        public WebAPIBLL()
        {
            this.tp.DataBase = this.id_cyuser;
            this.tp.Extension = "zip";
            this.tp.AllowKey = this.id_shop;
            this.tp.Branch = this.id_shop;
            this.tp.ClientName = Environment.MachineName;
            this.tp.Version = "V4.11";
            this.tp.From = this.id_lszd;
            this.tp.Mode = "query";
            this.tp.BranchID = this.id_masteruser;
            this.tp.ValidCode = this.id_lszd;
            this.tp.MAC = this.mac;
        }

        public bool Init()
        {
            try
            {
                // Returns true without contacting the server when either count is positive, so the
                // full download only runs while both counts are zero.
                if (DAL2.GetShopspCount() > 0 || DAL2.GetPayCount() > 0)
                    return true;

                Log.Info("开始调用初始化...mac:" + this.tp.MAC + ",id_cyuser:" 
                    + this.tp.DataBase + ",id_shop:" + this.tp.AllowKey + ",id_masteruser:" 
                    + this.tp.BranchID + ",id_lszd:" + this.tp.ValidCode);
                this.tp.Id = Guid.NewGuid().ToString();
                this.tp.Mode = "init";
                this.tp.DataProcess = "xml";
                List<object> list = new List<object>();
                // Every receive table is requested with nlast "0", asking the server to package
                // each table from its start.
                foreach (DataRow row in DAL2.GetProjectReceive().Rows)
                    list.Add(new { name = $"{row["table_name"]}", head = "nlast", value = "0" });

                string json = JsonConvert.SerializeObject(list, "");
                this.tp.Body = Encoding.UTF8.GetBytes(json);
                if (this.tp.Body != null)
                    this.tp.Length = this.tp.Body.Length;

                string requestJson = JsonConvert.SerializeObject(this.tp, "");
                ServiceResult result = new ServiceResult();
                // Polls up to 30*60 = 1800 times with a 2000 ms sleep between tries, about an hour
                // in total. A State of exactly "Done" ends the loop, and a Number of "100" aborts
                // the whole init with false.
                for (int i = 1; i <= 30 * 60; i++)
                {
                    Log.Info($"     等待服务器产生包({i})...");
                    result = JsonConvert.DeserializeObject<ServiceResult>(HttpUtil.Post(this.busin_url + "/api/mqs/init", requestJson));
                    if (result.State == "Done")
                        break;

                    if (result.Number == "100")
                        return false;

                    Thread.Sleep(0x7d0);
                }

                // If the loop runs out without "Done", the last State is not "Done" and the result
                // is false. DoInit only runs after the server reports the package ready.
                return (result != null && (result.State.Equals("Done", StringComparison.OrdinalIgnoreCase) && this.DoInit(result)));
            }
            catch (Exception exception)
            {
                Log.Error("初始化数据异常：" + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// sr.Data is turned into the download address for the init archive. The result is always
        /// true; failures surface as exceptions that Init catches.
        /// </summary>
        private bool DoInit(ServiceResult sr)
        {
            // Clears the extraction folder first so files left from an earlier run are not
            // imported a second time.
            if (Directory.Exists(DirUtil.TempDir))
                Directory.Delete(DirUtil.TempDir, true);

            string savePath = DirUtil.init_zip;
            string unZipPath = DirUtil.TempDir;
            HttpUtil.DownLoad(sr.Data.ToString(), savePath, null);
            ZipFileUtil.ExeAllDeComp(savePath, unZipPath);
            DirectoryInfo dirInfo = new DirectoryInfo(unZipPath);
            foreach (FileInfo file in dirInfo.GetFiles())
            {
                // Only files whose extension ends with "xml" are imported; json files and any
                // other files in the folder are ignored.
                if (!file.Extension.EndsWith("json", StringComparison.OrdinalIgnoreCase) && file.Extension.EndsWith("xml", StringComparison.OrdinalIgnoreCase))
                {
                    foreach (DataTable table in XmlUtil.ConvertXMLFileToDataSet(file.FullName).Tables)
                    {
                        DAL2.AddRange(table.TableName + "_tmp", table, true, true);
                        // After a table's rows are copied into "<name>_tmp", each configuration
                        // row with the same table_name triggers a merge using its im_from and
                        // im_filter values. A table with no configuration row stays only in its
                        // _tmp table.
                        foreach (DataRow row in DAL2.GetProjectReceive().Select("table_name='" + table.TableName + "'"))
                        {
                            DAL2.InsertOrUpdate(row["table_name"].ToString(), row["im_from"].ToString(), row["im_filter"].ToString());
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Asks the server to prepare incremental data. Each receive table is sent with its current
        /// nlast from DAL2.GetNlast, or "" when that is null. Returns true only when the reply
        /// State is "Done", compared case-insensitively.
        /// </summary>
        public bool Request()
        {
            try
            {
                Log.Info("开始向服务器发送基本数据请求...");
                this.tp.Id = Guid.NewGuid().ToString();
                this.tp.Mode = "query";
                this.tp.DataProcess = "xml";
                List<object> list = new List<object>();
                foreach (DataRow row in DAL2.GetProjectReceive().Rows)
                {
                    string nlast = DAL2.GetNlast(row["table_name"].ToString());
                    list.Add(new
                    {
                        name = $"{row["table_name"]}",
                        head = "nlast",
                        value = nlast ?? ""
                    });
                }
                string json = JsonConvert.SerializeObject(list, "");
                this.tp.Body = Encoding.UTF8.GetBytes(json);
                if (this.tp.Body != null)
                {
                    this.tp.Length = this.tp.Body.Length;
                }
                string requestJson = JsonConvert.SerializeObject(this.tp, "");
                string url = this.busin_url + "/api/mqs/send";
                ServiceResult result = JsonConvert.DeserializeObject<ServiceResult>(HttpUtil.Post(url, requestJson));
                if (result != null)
                {
                    if (result.State.Equals("Done", StringComparison.OrdinalIgnoreCase))
                    {
                        Log.Info("     向服务器发送基本数据请求成功");
                        return true;
                    }
                    Log.Error("     请求返回：" + result.Message);
                    return false;
                }
                // A null reply from deserialization counts as a failure and logs the URL that was
                // posted to.
                Log.Error("     向服务器发送基本数据请求失败：" + url);
                return false;
            }
            catch (Exception exception)
            {
                Log.Error("     向服务器发送基本数据请求异常：" + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Fetches one prepared package from /api/mqs/get, imports it, and then asks the server to
        /// remove it. Returns false only when there is no package or an exception occurs.
        /// </summary>
        public bool Receive()
        {
            try
            {
                Log.Info("开始接收服务器的基本数据...");
                this.tp.Id = Guid.NewGuid().ToString();
                this.tp.Mode = "query";
                this.tp.DataProcess = "xml";
                string requestJson = JsonConvert.SerializeObject(this.tp, "");
                string response = HttpUtil.Post(this.busin_url + "/api/mqs/get", requestJson);
                // The server can answer with the literal text "null" when no package is waiting.
                // This is checked before deserializing.
                if (response == "null")
                {
                    Log.Info("     没有数据包下载");
                    return false;
                }
                BinaryData data = JsonConvert.DeserializeObject<BinaryData>(response);
                if (data == null)
                {
                    Log.Info("     没有数据包下载");
                    return false;
                }
                // A package with no body or zero length is neither imported nor removed, and the
                // method still returns true.
                if (data.Body != null && data.Length > 0)
                {
                    Log.Info("     数据包下载成功, MessageId：" + data.MessageId + "，Lenth：" + data.Length);
                    // DataProcess chooses how Body is read. "xml" means gzipped XML carried
                    // inline. "zip" means the body is a UTF-8 URL of an archive that DoReceive
                    // downloads.
                    if (data.DataProcess.Equals("xml", StringComparison.OrdinalIgnoreCase))
                    {
                        byte[] buffer = GZipUtil.Decompress(data.Body);
                        string xml = Encoding.UTF8.GetString(buffer);
                        foreach (DataTable table in XmlUtil.ConvertXMLToDataSet(xml).Tables)
                        {
                            DAL2.AddRange(table.TableName + "_tmp", table, true, true);
                            foreach (DataRow row in DAL2.GetProjectReceive().Select("table_name='" + table.TableName + "'"))
                            {
                                DAL2.InsertOrUpdate(row["table_name"].ToString(), row["im_from"].ToString(), row["im_filter"].ToString());
                            }
                        }
                    }
                    else if (data.DataProcess.Equals("json", StringComparison.OrdinalIgnoreCase))
                    {
                        byte[] bytes = GZipUtil.Decompress(data.Body);
                        Encoding.UTF8.GetString(bytes);
                    }
                    else if (data.DataProcess.Equals("zip", StringComparison.OrdinalIgnoreCase))
                    {
                        string url = Encoding.UTF8.GetString(data.Body);
                        this.DoReceive(url);
                    }
                    // After processing, the package is removed on the server by its MessageId,
                    // using Mode "Remove". This leaves MessageId set on tp for later calls.
                    this.tp.Mode = "Remove";
                    this.tp.MessageId = data.MessageId;
                    response = HttpUtil.Post(this.busin_url + "/api/mqs/remove", JsonConvert.SerializeObject(this.tp, ""));
                    // A failed or empty removal reply is only logged; the method still returns
                    // true.
                    if (!string.IsNullOrEmpty(response))
                    {
                        if (JsonConvert.DeserializeObject<ServiceResult>(response).State.Equals("Done", StringComparison.OrdinalIgnoreCase))
                        {
                            Log.Info("     移除服务器的基本数据成功" + data.MessageId);
                        }
                        else
                        {
                            Log.Error("     移除服务器的基本数据失败" + data.MessageId);
                        }
                    }
                    else
                    {
                        Log.Error("     接收服务器的基本数据异常");
                    }
                }
                Log.Info("接收服务器的基本数据结束");
                return true;
            }
            catch (Exception exception)
            {
                Log.Error("     接收服务器的基本数据异常：" + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Same extraction and merge steps as DoInit, but the archive comes from the given URL, is
        /// saved to receive_zip, and is unpacked with ZipHelper.
        /// </summary>
        private bool DoReceive(string url)
        {
            if (Directory.Exists(DirUtil.TempDir))
            {
                Directory.Delete(DirUtil.TempDir, true);
            }
            string savePath = DirUtil.receive_zip;
            string unZipPath = DirUtil.TempDir;
            HttpUtil.DownLoad(url, savePath, null);
            ZipHelper.ExeAllDeComp(savePath, unZipPath);
            DirectoryInfo dirInfo = new DirectoryInfo(unZipPath);
            foreach (FileInfo file in dirInfo.GetFiles())
            {
                if (!file.Extension.EndsWith("json", StringComparison.OrdinalIgnoreCase) && file.Extension.EndsWith("xml", StringComparison.OrdinalIgnoreCase))
                {
                    foreach (DataTable table in XmlUtil.ConvertXMLFileToDataSet(file.FullName).Tables)
                    {
                        DAL2.AddRange(table.TableName + "_tmp", table, true, true);
                        foreach (DataRow row in DAL2.GetProjectReceive().Select("table_name='" + table.TableName + "'"))
                        {
                            DAL2.InsertOrUpdate(row["table_name"].ToString(), row["im_from"].ToString(), row["im_filter"].ToString());
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Uploads local sales records in batches. isAuto false drops the configured delay, so
        /// records up to the current moment are included.
        /// </summary>
        public bool Send(bool isAuto = true)
        {
            try
            {
                Log.Info("开始向服务器发送业务数据...");
                int delaySeconds;
                // A missing or non-numeric UploadDelay leaves delaySeconds at 0.
                int.TryParse(ConfigurationManager.AppSettings["UploadDelay"], out delaySeconds);
                if (!isAuto)
                    delaySeconds = 0;

                // Records newer than the delay are held back. For example, with UploadDelay 30 at
                // 10:00:30, dateLimit becomes 10:00:00.
                DateTime now = DateTime.Now;
                now = now.AddSeconds((double)(-delaySeconds));
                string dateLimit = now.ToString("yyyy-MM-dd HH:mm:ss");
                int ls1Count = DAL1.GetLs1Count(dateLimit);
                if (ls1Count <= 0)
                {
                    Log.Info("     没有业务数据上传");
                    return true;
                }
                // A missing or empty UploadLimit falls back to 500 records per batch.
                string appSetting = ConfigurationManager.AppSettings["UploadLimit"];
                if (appSetting == null || string.IsNullOrEmpty(appSetting))
                {
                    appSetting = "500";
                }
                int.TryParse(appSetting, out int uploadLimit);
                // Ceiling division. For example, 1201 records with a limit of 500 gives
                // (1201+499)/500 = 3 batches.
                int batchCount = (ls1Count + uploadLimit - 1) / uploadLimit;
                bool success = false;
                for (int i = 0; i < batchCount; i++)
                {
                    if (ls1Count > uploadLimit)
                    {
                        Log.Info($"     单据记录数超过最大上传条数，开始第{i + 1}次上传");
                    }
                    // Each batch starts by emptying the temp tables. A return value of -2 stops
                    // the whole upload.
                    if (DAL1.DeleteDataTmp() == -2)
                    {
                        Log.Info("     清空上传数据的临时表出错");
                        return false;
                    }
                    // Every batch is staged with the same dateLimit and limit, after DoSend has
                    // run the local move and delete calls for the previous batch. A batch that
                    // stages no head rows is treated as an error.
                    int ls1TmpCount = DAL1.AddLs1Tmp(dateLimit, uploadLimit);
                    if (ls1TmpCount <= 0)
                    {
                        Log.Info("     插入数据到td_ls_1_tmp出错");
                        return false;
                    }
                    Log.Debug($"     td_ls_1_tmp记录条数({ls1TmpCount})");
                    // A staged batch must also produce payment rows and detail rows. Zero rows in
                    // either ends the upload with false.
                    int skTmpCount = DAL1.AddSkTmp();
                    if (skTmpCount <= 0)
                    {
                        Log.Info("     插入数据到td_ls_sk_tmp出错");
                        return false;
                    }
                    Log.Debug($"     td_ls_sk_tmp记录条数({skTmpCount})");
                    int ls2TmpCount = DAL1.AddLs2Tmp();
                    if (ls2TmpCount <= 0)
                    {
                        Log.Info("     插入数据到td_ls_2_tmp出错");
                        return false;
                    }
                    Log.Debug($"     td_ls_2_tmp记录条数({ls2TmpCount})");
                    // Totals start at 0, so a missing total row compares as zero.
                    decimal ls1GoodsTotal = 0M;
                    decimal skTotal = 0M;
                    decimal ls1ReceivableTotal = 0M;
                    decimal ls2Total = 0M;
                    DataTable ls1TmpTotal = DAL1.GetLs1TmpTotal();
                    if (ls1TmpTotal != null && ls1TmpTotal.Rows.Count > 0)
                    {
                        ls1GoodsTotal = Convert.ToDecimal(ls1TmpTotal.Rows[0][0]);
                        ls1ReceivableTotal = Convert.ToDecimal(ls1TmpTotal.Rows[0][1]);
                    }
                    DataTable ls2TmpTotal = DAL1.GetLs2TmpTotal();
                    if (ls2TmpTotal != null && ls2TmpTotal.Rows.Count > 0)
                    {
                        ls2Total = Convert.ToDecimal(ls2TmpTotal.Rows[0][0]);
                    }
                    // Both sides are rounded to 7 decimal places. The detail total must equal the
                    // head goods total; otherwise BillDbDAL.CheckLs runs and nothing is uploaded.
                    if (Math.Round(ls1GoodsTotal, 7) != Math.Round(ls2Total, 7))
                    {
                        Log.Info($"     临时明细表总金额:{ls2Total}不等于表头商品总金额:{ls1GoodsTotal}");
                        new JalriMex.EDI.DAL.BillDbDAL().CheckLs();
                        return false;
                    }
                    DataTable skTmpTotal = DAL1.GetSkTmpTotal();
                    if (skTmpTotal != null && skTmpTotal.Rows.Count > 0)
                    {
                        skTotal = Convert.ToDecimal(skTmpTotal.Rows[0][0]);
                    }
                    // The head receivable total must likewise equal the payment total before the
                    // batch is sent.
                    if (Math.Round(ls1ReceivableTotal, 7) != Math.Round(skTotal, 7))
                    {
                        Log.Info($"     临时收款表金额汇总: {skTotal}不等于表头应收金额:{ls1ReceivableTotal}");
                        return false;
                    }
                    Log.Debug("     临时表传输数据记录验证完成");
                    // The DataSet is named CYDATA and gets one temp table per GetProjectSend row,
                    // renamed to that row's table_name.
                    DataTable projectSend = DAL2.GetProjectSend();
                    DataSet ds = new DataSet
                    {
                        DataSetName = "CYDATA"
                    };
                    foreach (DataRow row in projectSend.Rows)
                    {
                        DataTable tmpDataTable = DAL1.GetTmpDataTable(row["table_name"].ToString());
                        tmpDataTable.TableName = row["table_name"].ToString();
                        ds.Tables.Add(tmpDataTable);
                    }
                    // The first failed batch stops the loop, so success reflects the last batch
                    // attempted.
                    success = this.DoSend(ds, false);
                    if (!success)
                    {
                        break;
                    }
                }
                return success;
            }
            catch (Exception exception)
            {
                Log.Error("     向服务器发送业务数据异常：" + exception.Message);
                return false;
            }
        }

        /// <summary>
        /// Posts a DataSet as gzipped XML with Mode "update". When resend is true, the local move
        /// and delete steps are skipped, so the records stay in place.
        /// </summary>
        private bool DoSend(DataSet ds, bool resend = false)
        {
            DataSet ds2 = new DataSet();
            foreach (DataTable table in ds.Tables)
            {
                DataTable dt = table.Clone();
                foreach (DataColumn column in dt.Columns)
                {
                    if (column.DataType == typeof(DateTime))
                    {
                        column.DataType = typeof(string);
                    }
                }
                DataRow[] rows = table.Select();
                for (int j = 0; j < rows.Length; j++)
                {
                    dt.ImportRow(rows[j]);
                }
                ds2.Tables.Add(dt);
            }
            // The XML declaration is prepended to the DataSet's own XML, which is named CYDATA by
            // both callers.
            string xml = "<?xml version=\"1.0\" standalone=\"yes\"?>" + ds.GetXml();
            if (string.IsNullOrEmpty(xml))
            {
                Log.Error("     上传单据失败，请检查业务数据！");
                return false;
            }
            this.tp.Id = Guid.NewGuid().ToString();
            this.tp.DataProcess = "xml";
            this.tp.Mode = "update";
            this.tp.Body = JalriMex.EDI.Utility.GZipUtil.GZipCompressByte(xml);
            if (this.tp.Body != null)
            {
                this.tp.Length = this.tp.Body.Length;
            }
            string requestJson = JsonConvert.SerializeObject(this.tp, "");
            ServiceResult result = JsonConvert.DeserializeObject<ServiceResult>(HttpUtil.Post(this.busin_url + "/api/mqs/send", requestJson));
            if (result != null)
            {
                if (result.State.Equals("Done", StringComparison.OrdinalIgnoreCase))
                {
                    // The counts logged here read the td_ls_sk, td_ls_2 and td_ls_1 tables by name
                    // from the posted DataSet.
                    Log.Info($"     业务表(收款数据)上传记录({ds.Tables["td_ls_sk"].Rows.Count})条");
                    Log.Info($"     业务表(零售单体)上传记录({ds.Tables["td_ls_2"].Rows.Count})条");
                    Log.Info($"     业务表(零售单头)上传记录({ds.Tables["td_ls_1"].Rows.Count})条");
                    Log.Info("向服务器发送业务数据成功");
                    if (resend)
                        return true;

                    // DeleteAddTmpTable must report more than zero rows for the upload to count as
                    // complete. The three deletes that follow only have their results logged, not
                    // checked.
                    if (DAL1.DeleteAddTmpTable() > 0)
                    {
                        Log.Debug("     删除相同记录并插入业务记录成功");
                        Log.Debug("     开始删除原表数据");
                        string resultLabel = "删除原表数据结果";
                        int ls1Deleted = DAL1.DeleteLs1ExistsTmp();
                        Log.Debug("     " + resultLabel + ((ls1Deleted > 0) ? "成功" : "失败"));
                        int ls2Deleted = DAL1.DeleteLs2ExistsTmp();
                        Log.Debug("     " + resultLabel + ((ls2Deleted > 0) ? "成功" : "失败"));
                        int skDeleted = DAL1.DeleteSkExistsTmp();
                        Log.Debug("     " + resultLabel + ((skDeleted > 0) ? "成功" : "失败"));
                    }
                    else
                    {
                        Log.Info("     业务数据移入C表出错");
                        return false;
                    }
                }
                else
                {
                    // Any reply State other than "Done" counts as an upload failure.
                    Log.Error("     上传单据失败，请登录后台系统，检查POS管理终端是否被停用或超出服务购买点数！");
                    return false;
                }
            }
            else
            {
                Log.Error("     上传单据失败，请检查服务器是否连通！");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Re-uploads payment, head and detail records between rq_b and rq_e without removing them
        /// locally.
        /// </summary>
        public bool Resend(string rq_b, string rq_e)
        {
            try
            {
                // Skipped with false when parameter server_migration_start is "1" while local
                // setting local_init is not "1".
                if (DAL2.GetParm("server_migration_start") == "1" && DAL2.GetLocal("local_init") != "1")
                {
                    return false;
                }
                Log.Info("开始向服务器发送历史业务数据...");
                Log.Info("     查询历史业务数据，开始时间：" + rq_b + "，结束时间：" + rq_e);
                if (string.IsNullOrEmpty(rq_b) || string.IsNullOrEmpty(rq_e))
                {
                    Log.Info("     此时间段没有历史业务数据");
                    return false;
                }
                DataSet ds = new DataSet
                {
                    DataSetName = "CYDATA"
                };
                // All three tables must be non-empty for the range; any empty or null table ends
                // the resend with false.
                DataTable skcTable = DAL1.GetSkcTable(rq_b, rq_e);
                if ((skcTable == null) || (skcTable.Rows.Count <= 0))
                {
                    Log.Info("     所选时间段没有历史业务数据");
                    return false;
                }
                skcTable.TableName = "td_ls_sk";
                DataTable ls1Table = DAL1.GetLs1Table(rq_b, rq_e);
                if ((ls1Table == null) || (ls1Table.Rows.Count <= 0))
                {
                    Log.Info("     所选时间段没有历史业务数据");
                    return false;
                }
                ls1Table.TableName = "td_ls_1";
                DataTable ls2Table = DAL1.GetLs2Table(rq_b, rq_e);
                if ((ls2Table == null) || (ls2Table.Rows.Count <= 0))
                {
                    Log.Info("     所选时间段没有历史业务数据");
                    return false;
                }
                ls2Table.TableName = "td_ls_2";
                ds.Tables.Add(skcTable);
                ds.Tables.Add(ls1Table);
                ds.Tables.Add(ls2Table);
                // resend true makes DoSend return right after a "Done" reply, so the local records
                // are kept.
                return this.DoSend(ds, true);
            }
            catch (Exception exception)
            {
                Log.Error("     重发历史业务数据异常：" + exception.Message);
            }
            // After an exception, execution falls through to here and returns false.
            return false;
        }
    }
}
