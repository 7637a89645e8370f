/*
 * Drives a native product-recognition engine and keeps its SQLite feature store in step with it.
 * The engine handle is created once, on first use, and shared by every instance of the class.
 * Every engine reply comes back as a native string that is copied and then freed right away.
 * Recognition and learning go through the engine alone. Sync, restore, cleanup and the counts also
 * work on the `feature_list` table, and several of them call the engine's reload afterwards.
 * Database methods first set the static `DbContext.dbType` and `DbContext.connStr` and only then
 * query through `DBContext`, so the database a query reaches is whichever one was configured last.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using System.Windows.Forms;
using System.Web;
using System.ComponentModel;
using System.Diagnostics;
using System.Threading.Tasks;
using System.Data;
using System.Runtime.InteropServices;

namespace JalriMex.AI
{
    /// <summary>
    /// AI业务逻辑处理
    /// </summary>
    public class CYAIBLL : BaseBLL, ICYAIBLL
    {
        /// <summary>
        /// Per-instance query helper. Its target database comes from the static `DbContext`
        /// settings, so each method sets `connStr` before it queries.
        /// </summary>
        public DbContext DBContext = new DbContext();

        #region 公用

        #region 识别
        /// <summary>
        /// 识别
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="idenifyCount"></param>
        /// <returns></returns>
        public BaseResult Recognize_50(string fileName, long idenifyCount = 0)
        {
            // The result starts as failed and becomes true only when every step succeeds. If an
            // exception is caught, the result still reports failure but gets no message.
            BaseResult result = new BaseResult() { Success = false };

            try
            {
                string strCount = string.Empty;
                if (idenifyCount > 0)
                {
                    // The optional counter becomes a prefix on the log lines so that repeated
                    // calls can be told apart, e.g. 3 gives "（3）". Zero or a negative count gives
                    // no prefix.
                    strCount = string.Format("（{0}）", idenifyCount);
                }

                // 确认是否已经注册
                Registration();
                AIModel recognizeModel = null;
                // Placeholder buffer, always replaced just below. A missing or empty path sends
                // the engine a blank 100x100 bitmap instead of failing, so the call still reaches
                // the engine.
                byte[] bytes = new byte[10];
                if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
                {
                    bytes = StreamUtil.FileToBytes(fileName);
                }
                else
                {
                    bytes = StreamUtil.BitmapByte(new System.Drawing.Bitmap(100, 100));
                }
                DateTime beginRequest = DateTime.Now;
                // Going through `PAlz` creates the engine handle if it does not exist yet. The
                // returned pointer is copied as UTF-8 and freed at once, so it must not be used
                // after `freeStrMem`.
                IntPtr sayRe = AiLENZCDLL.recognize(PAlz, bytes, bytes.Length);
                string recognizeData = Marshals.PtrToStringUTF8(sayRe);
                AiLENZCDLL.freeStrMem(sayRe);

                DateTime endRequest = DateTime.Now;
                // Elapsed wall-clock seconds, logged together with the start and end stamps at
                // millisecond precision.
                double haoshi = (endRequest - beginRequest).TotalSeconds;
                Log.Info(string.Format("{0}识别{1}~{2} 耗时{3}秒", strCount, beginRequest.ToString("yyyy-MM-dd HH:mm:ss fff"), endRequest.ToString("yyyy-MM-dd HH:mm:ss fff"), haoshi));

                // Moves the image away on a background task. The bytes were already read above, so
                // the engine has the image before the file is removed.
                Save(fileName);

                // Null or empty output from the engine is reported as no connection to the
                // service.
                if (string.IsNullOrEmpty(recognizeData))
                {
                    result.Success = false;
                    result.Message.Add("未连接到识别服务");
                    Log.Info(result.Message.FirstOrDefault());
                    return result;
                }

                // 识别
                Newtonsoft.Json.Linq.JObject jonb = JsonConvert.DeserializeObject<Newtonsoft.Json.Linq.JObject>(recognizeData);
                if (jonb == null)
                {
                    result.Success = false;
                    result.Message.Add("解析识别数据错误");
                    Log.Info(result.Message.FirstOrDefault());
                    return result;
                }
                // Replaces the feature array with its text wrapped in double quotes, so it binds
                // to `AIModel` as a string. `Confirm` and `Add` strip those quotes before parsing
                // it back into numbers.
                jonb["feature"] = "\"" + jonb["feature"]?.ToString() + "\"".Trim();

                // 反序列化
                recognizeModel = JsonConvert.DeserializeObject<AIModel>($"{jonb}");

                if (recognizeModel == null)
                {
                    result.Success = false;
                    result.Message.Add("转换识别数据错误");
                    Log.Info(result.Message.FirstOrDefault());
                    return result;
                }

                // Swaps the two entries of every top-five pair, e.g. ["a","b"] becomes ["b","a"].
                // Each entry needs at least two elements, otherwise the indexer throws and the
                // catch below returns a failed result.
                for (int i = 0; i < recognizeModel.top5.Count; i++)
                {
                    string t = recognizeModel.top5[i][0];
                    string p = recognizeModel.top5[i][1];
                    recognizeModel.top5[i][0] = p;
                    recognizeModel.top5[i][1] = t;
                }

                Log.Info(strCount + "返回前五结果:" + JsonConvert.SerializeObject(recognizeModel.top5));

                result.Success = true;
                result.Data = recognizeModel;
            }
            catch (Exception ex)
            {
                Log.Info("CYAIBLL=>Recognize=>Exception=>" + ex.Message);
            }

            return result;
        }
        
        /// <summary>
        /// 识别
        /// </summary>
        /// <param name="fileName">文件路径</param>
        /// <param name="idenifyCount"></param>
        /// <returns></returns>
        public BaseResult Recognize(string fileName, long idenifyCount = 0)
        {
            // Same pipeline as `Recognize_50`, but the timed engine call sits in the private
            // overload. A parse failure here is reported as an invalid license, and the old
            // messages are cleared before each failure message is added.
            BaseResult result = new BaseResult() { Success = false };

            try
            {
                string strCount = string.Empty;
                if (idenifyCount > 0)
                {
                    strCount = string.Format("（{0}）", idenifyCount);
                }

                // 确认是否已经注册
                Registration();
                AIModel recognizeModel = null;
                byte[] bytes = new byte[10];
                if (!string.IsNullOrEmpty(fileName) && File.Exists(fileName))
                {
                    bytes = StreamUtil.FileToBytes(fileName);
                }
                else
                {
                    bytes = StreamUtil.BitmapByte(new System.Drawing.Bitmap(100, 100));
                }

                // Calls the private two-argument overload. That overload does the timing, logging
                // and native string cleanup.
                string recognizeData = Recognize(strCount, bytes);
                Save(fileName);	

                if (string.IsNullOrEmpty(recognizeData))
                {
                    result.Success = false;
                    result.Message.Clear();
                    result.Message.Add("未连接到识别服务");
                    Log.Info(result.Message.FirstOrDefault());
                    return result;
                }

                // 识别
                Newtonsoft.Json.Linq.JObject jonb = JsonConvert.DeserializeObject<Newtonsoft.Json.Linq.JObject>(recognizeData);
                if (jonb == null)
                {
                    result.Success = false;
                    result.Message.Clear();
                    result.Message.Add("License无效");
                    Log.Info(result.Message.FirstOrDefault());
                    return result;
                }
                // Same quoting of the feature as in `Recognize_50`, so `AIModel` receives the
                // feature as one quoted string.
                jonb["feature"] = "\"" + jonb["feature"]?.ToString() + "\"".Trim();

                // 反序列化
                recognizeModel = JsonConvert.DeserializeObject<AIModel>($"{jonb}");

                if (recognizeModel == null)
                {
                    result.Success = false;
                    result.Message.Clear();
                    result.Message.Add("License无效");
                    Log.Info(result.Message.FirstOrDefault());
                    return result;
                }

                // Reverses the order inside each top-five pair, the same swap as in
                // `Recognize_50`.
                for (int i = 0; i < recognizeModel.top5.Count; i++)
                {
                    string t = recognizeModel.top5[i][0];
                    string p = recognizeModel.top5[i][1];
                    recognizeModel.top5[i][0] = p;
                    recognizeModel.top5[i][1] = t;
                }

                Log.Info(strCount + "返回前五结果:" + JsonConvert.SerializeObject(recognizeModel.top5));

                result.Success = true;
                result.Data = recognizeModel;
            }
            catch (Exception ex)
            {
                Log.Info("CYAIBLL=>Recognize=>Exception=>" + ex.Message);
            }

            return result;
        }

        /// <summary>
        /// Sends raw image bytes to the engine and returns its reply as text. It frees the native
        /// buffer after copying it and logs how long the call took. It does not check registration;
        /// the public callers do that first.
        /// </summary>
        private string Recognize(string strCount, byte[] img)
        {

            // 调用识别方法
            DateTime beginRequest = DateTime.Now;
            // `img.Length` is passed along with the buffer so the engine knows how many bytes to
            // read.
            IntPtr sayRe = AiLENZCDLL.recognize(PAlz, img, img.Length);
            string recognizeData = Marshals.PtrToStringUTF8(sayRe);
            AiLENZCDLL.freeStrMem(sayRe);

            DateTime endRequest = DateTime.Now;
            double haoshi = (endRequest - beginRequest).TotalSeconds;
            Log.Info(string.Format("{0}识别{1}~{2} 耗时{3}秒", strCount, beginRequest.ToString("yyyy-MM-dd HH:mm:ss fff"), endRequest.ToString("yyyy-MM-dd HH:mm:ss fff"), haoshi));
            return recognizeData;

        }

        #endregion

        #region 学习
        /// <summary>
        /// 学习
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public BaseResult Confirm(AIResult model)
        {
            // Sends one labelled sample to the engine's confirm call. Success means the engine
            // answered exactly "1".
            BaseResult result = new BaseResult() { Success = false };

            try
            {
                // A blank or whitespace-only name is rejected. A null name would throw here and
                // end in the catch as a failure.
                if (string.IsNullOrEmpty(model.sales_name.TrimStart().TrimEnd()))
                {
                    result.Message.Add("学习的AI商品名称不能为空");
                    return result;
                }
                if (string.IsNullOrEmpty(model.feature))
                {
                    result.Message.Add("学习的AI商品特征不能为空");
                    return result;
                }
                // 特征序列化
                List<decimal> AIFeature = JsonConvert.DeserializeObject<List<decimal>>(model.feature.Replace("\"", ""));
                var confirmmodel = new
                {
                    //需要学习或新增的SKU名字（缩略图上传添加学习样本会用到此参数）
                    cat = model.sales_name.TrimStart().TrimEnd(),
                    //概率值  商品名称识别的准确度 介于0.5-1之间
                    score = 0.8,
                    //SKU的特征 从数据库查询出来的数据
                    feature = AIFeature
                };
                // The JSON has the shape {"cat":name,"score":0.8,"feature":[...]}. The score is
                // fixed at 0.8 for every sample.
                string j = JsonConvert.SerializeObject(confirmmodel);
                // Each UTF-8 byte is reinterpreted as a signed byte for the native signature.
                // Bytes above 127, such as those of Chinese names, become negative numbers with
                // the same bit pattern.
                sbyte[] bytes = Array.ConvertAll(Encoding.UTF8.GetBytes(j), c => (sbyte)c);
                IntPtr sayRe = AiLENZCDLL.confirm(PAlz, bytes);
                string c_result = Marshal.PtrToStringAnsi(sayRe);
                AiLENZCDLL.freeStrMem(sayRe);
                result.Success = c_result == "1";
                Log.Info("学习（" + confirmmodel.cat + "）" + (result.Success ? "成功" : "失败"));
            }
            catch (Exception ex)
            {
                Log.Info("CYAIBLL=>Confirm=>Exception=>" + ex.Message);
            }


            return result;
        }
        #endregion

        #region 新增
        /// <summary>
        /// 新增
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public BaseResult Add(AIResult model)
        {
            // Same payload and reply check as `Confirm`, but it goes to the engine's add call.
            BaseResult result = new BaseResult() { Success = false };

            try
            {
                if (string.IsNullOrEmpty(model.sales_name + "".TrimStart().TrimEnd()))
                {
                    result.Message.Add("新增的AI商品名称不能为空");
                    return result;
                }
                if (string.IsNullOrEmpty(model.feature))
                {
                    result.Message.Add("新增的AI商品特征不能为空");
                    return result;
                }
                // 特征序列化
                List<decimal> AIFeature = JsonConvert.DeserializeObject<List<decimal>>(model.feature.Replace("\"", ""));
                var addmodel = new
                {
                    //需要学习或新增的SKU名字（缩略图上传添加学习样本会用到此参数）
                    cat = model.sales_name.TrimStart().TrimEnd(),
                    //概率值  商品名称识别的准确度 介于0.5-1之间
                    score = 0.8,
                    //SKU的特征 从数据库查询出来的数据
                    feature = AIFeature
                };

                // Serialises name, fixed score and feature exactly as `Confirm` does.
                string j = JsonConvert.SerializeObject(addmodel);
                sbyte[] bytes = Array.ConvertAll(Encoding.UTF8.GetBytes(j), c => (sbyte)c);
                IntPtr sayRe = AiLENZCDLL.add(PAlz, bytes);
                string c_result = Marshal.PtrToStringAnsi(sayRe);
                AiLENZCDLL.freeStrMem(sayRe);
                // Only the literal reply "1" counts as success; any other text, including null, is
                // a failure.
                result.Success = c_result == "1";
                Log.Info("新增（" + addmodel.cat + "）" + (result.Success ? "成功" : "失败"));
            }
            catch (Exception ex)
            {
                Log.Info("CYAIBLL=>Add=>Exception=>" + ex.Message);
            }

            return result;
        }
        #endregion

        #region 删除学习
        /// <summary>
        /// 删除没有销售的学习数据
        /// </summary>
        /// <param name="list">没有销售的商品编码</param>
        /// <returns></returns>
        public BaseResult DeleteNotSale(List<string> list)
        {
            // Removes stored samples for the given codes from `feature_list` directly and does not
            // call the engine. Each code that is found and deleted adds a message.
            BaseResult result = new BaseResult() { Success = false };

            try
            {
                string _dbFile = Global.JaldeTecDbFileName;
                // Points the shared static connection settings at the engine database before the
                // queries below run.
                DbContext.dbType =Enums.DbType.SQLITE;
                DbContext.connStr = "Data Source=" + _dbFile + ";Version=3;Initial Catalog=sqlite;";
               
                foreach (string item in list)
                {
                    // Keeps the text after the first '♪'. If there is no '♪', `IndexOf` returns -1
                    // and the whole string is kept.
                    string id = item.Substring(item.IndexOf('♪') + 1);
                    // The SQL takes the part of each row id between the first '♪' and the next
                    // '_'. For example "x♪123_4" yields "123", which is compared with the code.
                    // Single quotes in the code are doubled so they stay inside the literal.
                    if (Convert.ToInt32(DBContext.ExecuteScalar("SELECT COUNT(1) from feature_list where ( substr( (substr( id, (instr(id,'♪')+1) )) ,1 ,(instr( (substr(id,(instr(id,'♪')+1))), '_' ) -1)))='" + id.Replace("'", "''") + "';"))>0)
                    {
                        DBContext.ExecuteNonQuery("delete from feature_list where ( substr( (substr( id, (instr(id,'♪')+1) )) ,1 ,(instr( (substr(id,(instr(id,'♪')+1))), '_' ) -1)))='" + id.Replace("'", "''") + "';");
                        result.Message.Add("删除【"+ id + "】学习数据成功");
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info("CYAIBLL=>DeleteNotSale=>Exception=>" + ex.Message);
                result.Success = false;
                result.Message.Add("删除学习数据失败");
            }

            return result;
        }

        /// <summary>
        /// 删除商品编码
        /// </summary>
        /// <param name="list">商品编码列表</param>
        /// <param name="bw">进度条</param>
        /// <returns></returns>
        public BaseResult DeleteSku(List<string> list, BackgroundWorker bw)
        {
            // Deletes samples code by code, first in the engine and then in `feature_list`. It
            // reports progress through the optional worker and stops between items when
            // cancellation is requested.
            BaseResult result = new BaseResult() { Success = false };

            try
            {
                foreach (string item in list)
                {
                    // Cancellation is checked before each item. Items already handled stay
                    // deleted, and the result comes back as failed with only the interruption
                    // message.
                    if (bw?.CancellationPending == true)
                    {
                        result.Message.Clear();
                        result.Message.Add("删除商品的学习数据被中断");
                        Log.Info(result.Message.FirstOrDefault());
                        return result;
                    }
                    string id = item.Substring(item.IndexOf('♪') + 1);

                    bw?.ReportProgress(10, "【" + id + "】\r\n正在删除此商品的学习数据");
                    // The engine receives the whole item, '♪' prefix included. The database lookup
                    // below uses only the part after it.
                    sbyte[] bytes = Array.ConvertAll(Encoding.UTF8.GetBytes(item), c => (sbyte)c);
                    IntPtr sayRe = AiLENZCDLL.deleteSku(PAlz, bytes);
                    string c_result = Marshal.PtrToStringAnsi(sayRe);
                    AiLENZCDLL.freeStrMem(sayRe);
                    // The database rows are touched only after the engine confirms with "1", so
                    // the two stores cannot end up with the table row deleted but the engine entry
                    // still present.
                    if (c_result == "1")
                    {
                        // 删除数据
                        string DbFile = Global.JaldeTecDbFileName;
                        DbContext.dbType = Enums.DbType.SQLITE;
                        DbContext.connStr = "Data Source=" + DbFile + ";Version=3;Initial Catalog=sqlite;";
                        if (Convert.ToInt32(DBContext.ExecuteScalar("SELECT COUNT(1) from feature_list where ( substr( (substr( id, (instr(id,'♪')+1) )) ,1 ,(instr( (substr(id,(instr(id,'♪')+1))), '_' ) -1)))='" + id.Replace("'", "''") + "';"))>0)
                        {
                            DBContext.ExecuteNonQuery("delete from feature_list where ( substr( (substr( id, (instr(id,'♪')+1) )) ,1 ,(instr( (substr(id,(instr(id,'♪')+1))), '_' ) -1)))='" + id.Replace("'", "''") + "';");
                            result.Message.Add("删除【" + id + "】学习数据成功");
                        }
                        else
                        {
                            result.Message.Add("未找到【" + id + "】学习数据");
                        }

                        // Counts as success even when no rows matched, because the engine side
                        // already succeeded. `Success` reflects only the last item processed.
                        result.Success = true;
                        Log.Info(result.Message.FirstOrDefault());

                        // Reloads after every successful item so that the engine reads the updated
                        // store.
                        AiLENZCDLL.reload(PAlz);
                    }
                    else
                    {
                        result.Success = false;
                        result.Message.Add("删除【" + id + "】学习数据失败");
                        Log.Info(result.Message.FirstOrDefault());
                    }
                }

                // For more than one item, the per-item messages are replaced by one summary. That
                // happens whether or not some items failed.
                if (list.Count > 1)
                {
                    result.Message.Clear();
                    result.Message.Add("删除成功");
                }
            }
            catch (Exception ex)
            {
                Log.Info("CYAIBLL=>DeleteSku=>Exception=>" + ex.Message);
                result.Success = false;
                result.Message.Add("删除学习数据失败");
            }

            return result;
        }

        /// <summary>
        /// 删除AI的识别商品数据
        /// 超出20000个记录或者30天未销售的商品数据
        /// </summary>
        public void DeleteAI()
        {
            // Runs fire-and-forget, and exceptions are swallowed, so the caller never learns the
            // outcome. The thresholds come from the ini file: the number of days without a sale
            // and the maximum record count.
            Task.Run(() =>
            {
                try
                {
                    // A missing, unparsable or non-positive value falls back to 30 days. The same
                    // happens below with 20000 records.
                    int.TryParse(BaseUtil.ini.GetValue(Global.IniKey, "DeleteSaleDay"), out int day);
                    if (day <= 0)
                    {
                        day = 30;
                    }
                    int.TryParse(BaseUtil.ini.GetValue(Global.IniKey, "DeleteAICount"), out int num);
                    if (num <= 0)
                    {
                        num = 20000;
                    }
                    List<SaleModel> backupSales = JsonConvert.DeserializeObject<List<SaleModel>>(TextUtil.ReadToFile(Global.ItemSales));
                    if (backupSales != null && backupSales.Any())
                    {
                        // Names of items whose last recorded sale is older than the cutoff. For
                        // example, with 30 days and today as the 31st, a sale dated the 1st is
                        // older than the cutoff and its item is selected.
                        List<string> itemList = backupSales.Where(t => t.date < DateTime.Now.AddDays(-day))?.ToList().ConvertAll(x => x.name.ToString()).ToList();
                        var rt = GetCount();
                        if (rt.Success)
                        {
                            if (rt.Data is int c)
                            {
                                // Deletion happens only when the stored total is strictly above
                                // the limit. At exactly 20000 nothing is removed.
                                if (c > num)
                                {
                                    Log.Info(string.Format("总记录数达到{0}条，开始删除{1}天未销售的识别数据{2}", num, day, JsonConvert.SerializeObject(itemList)));
                                    DeleteNotSale(itemList);
                                }
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    
                }
                
            });

        }

        #endregion

        #region 同步数据
        /// <summary>
        /// 同步AI数据
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="bw"></param>
        /// <returns></returns>
        public BaseResult Async(string ip, BackgroundWorker bw, bool delete = false)
        {
            // Downloads an archive of a remote feature database and merges its rows into the local
            // engine database. Rows whose id already exists are kept, not overwritten.
            BaseResult r = new BaseResult() { Success = true };
            try
            {
                bw.ReportProgress(10, "正在同步AI数据，请稍等...");
                // 从同步服务中下载AI数据库文件
                string Url = "http://" + ip + ":8686/?id=1&ext=zip";
                WebClientEx client = new WebClientEx();
                if (!Directory.Exists(Global.JaldeTecDbDir))
                {
                    Directory.CreateDirectory(Global.JaldeTecDbDir);
                }
                                
                string zipFile = DirectoryUtil.TempDir + "async.zip";
                // The download is bounded to 20000 ms.
                client.DownloadFileWithTimeout(Url, zipFile, 20000);
                int c = 0;
                if (File.Exists(zipFile) && zipFile.Length > 0)
                {
                    // The file's actual size decides whether the download is usable. An empty
                    // archive ends the sync with a failure.
                    FileInfo fileInfo = new FileInfo(zipFile);
                    if (fileInfo.Length <= 0)
                    {
                        r.Success = false;
                        r.Message.Add("数据同步失败");
                        return r;
                    }

                    // 解压
                    ZipFileUtil.ExeAllDeComp(zipFile, DirectoryUtil.TempDir);
                    // The archive must contain this database file, or the sync fails before
                    // anything local is changed.
                    string dbfile = Path.Combine(DirectoryUtil.TempDir, "ailenz_3.db");
                    if (!File.Exists(dbfile))
                    {
                        r.Success = false;
                        r.Message.Add("数据同步失败数据有误");
                        return r;
                    }

                    // 备份数据文件连接
                    DbContext.dbType = Enums.DbType.SQLITE;
                    DbContext.connStr = "Data Source=" + dbfile + ";Version=3;Initial Catalog=sqlite;";
                    // The result object is replaced by the connection result. From here on,
                    // messages and success come from that check.
                    r = DBContext.Connection();
                    if (!r.Success)
                    {
                        r.Message.Clear();
                        r.Message.Add("备份数据连接不成功");
                        return r;
                    }

                    // 查询备份数据文件
                    IEnumerable < JALDETECModel > rows = DBContext.QueryList<JALDETECModel>("select * from feature_list");

                    // 识别引擎数据连接
                    DbContext.dbType = Enums.DbType.SQLITE;
                    // From here on, every statement runs against the engine's own database.
                    DbContext.connStr = "Data Source=" + Global.JaldeTecDbFileName + ";Version=3;Initial Catalog=sqlite;";
                    r = DBContext.Connection();
                    if (!r.Success)
                    {
                        r.Message.Clear();
                        r.Message.Add("AI数据库连接不成功");
                        return r;
                    }

                    // 创建临时表
                    string sql = @"create table if not exists feature_list_tmp (
                                    'id' TEXT,
                                    'features' TEXT,
                                    'norm' REAL,
                                    'feature_id' INTEGER,
                                    'recog_count' INTEGER,
                                    'confirm_count' INTEGER
                                    )";
                    DBContext.ExecuteNonQuery(sql);

                    //清空临时表
                    DBContext.ExecuteNonQuery("delete from feature_list_tmp");

                    // 导入临时表
                    int r_count = DBContext.BatchInsert<JALDETECModel>(rows);
                    if (r_count <= 0 )
                    {
                        r.Success = false;
                        r.Message.Add("导入临时表失败");
                        return r;
                    }

                    // 清空原数据
                    if (delete)
                    {
                        // Optional wipe that keeps rows with `feature_id` up to 10 and removes the
                        // rest, the same rule as `Reset`.
                        string w_sql = @"delete from feature_list where feature_id > 10";
                        DBContext.ExecuteNonQuery(w_sql);
                    }
                    
                    // 导入原数据
                    c = DBContext.ExecuteNonQuery("insert into feature_list select * from feature_list_tmp where id not in (select id from feature_list);");
                    if (c < 0)
                    {
                        r.Success = false;
                        r.Message.Add("导入正式表失败");
                        return r;
                    }

                    // 删除临时表
                    DBContext.ExecuteNonQuery("drop table feature_list_tmp");

                    // 重载
                    AiLENZCDLL.reload(PAlz);

                    // 删除解压临时文件
                    Directory.Delete(DirectoryUtil.TempDir, true);
                }

                // Still reached when no archive was downloaded. In that case it reports success
                // with a count of 0.
                r.Message.Add($"数据同步完成，共{c}条");
                return r;
            }
            catch (Exception ex)
            {
                Log.Info($"CYAIBLL=>Async=>Exception=>{ex}");
                r.Success = false;
                r.Message.Clear();
                r.Message.Add("连接不成功");
                return r;
            }
        }
        #endregion

        #region 本地备份
        /// <summary>
        /// 备份
        /// </summary>
        /// <param name="bw"></param>
        /// <param name="auto"></param>
        /// <param name="mc"></param>
        /// <returns></returns>
        public BaseResult Backup(BackgroundWorker bw, int auto = 0, int storage_type = 1, string mc = "")
        {
            // Zips the engine database directory and stores it locally, in the cloud, or both.
            // Each run is recorded in `list.json`.
            BaseResult r = new BaseResult() { Success = true };
            Log.Info("开始备份AI数据库");
            StringBuilder messege = new StringBuilder();
            string ai_version = VersionUtil.aiversion;
            // Record count taken before zipping. It goes into the cloud parameters and the log
            // entry, and stays 0 if counting fails.
            int cont = 0;
            try
            {
                var rt = GetCount();
                if (rt.Success)
                {
                    if (rt.Data is int c)
                    {
                        cont = c;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Info("Exception=>" + ex.Message);
            }
            Log.Info($"数据库总记录数{cont}");
            // An empty name defaults to today's date, e.g. "20240101".
            mc = string.IsNullOrEmpty(mc) ? DateTime.Now.ToString("yyyyMMdd") : mc;
            bw?.ReportProgress(10, "正在检查数据库，请稍等...");
            string ai_dir = Global.JaldeTecDbDir;
            if (!Directory.Exists(ai_dir))
            {
                r.Success = false;
                r.Message.Add("未找到数据库...");
                Log.Info(r.Message.FirstOrDefault());
                return r;
            }

            bw?.ReportProgress(10, "正在备份数据，请稍等...");
            string temp_dir = Global.AIBackupTemp;
            if (!Directory.Exists(temp_dir))
            {
                Directory.CreateDirectory(temp_dir);
            }
            string filename = mc;
            // Names get the form name_version[_auto].zip. A name that already ends in ".zip" is
            // used as given, e.g. "20240101" with version v1 and auto=1 gives
            // "20240101_v1_auto.zip".
            string auto_name = auto == 1 ? "_auto" : "";
            if (!mc.EndsWith(".zip"))
            {
                filename = mc + "_" + ai_version + auto_name + ".zip";
            }
            string zipfile = temp_dir + filename;
            if (!ZipFileUtil.ExeComp(ai_dir, zipfile))
            {
                r.Success = false;
                r.Message.Add("数据备份时压缩失败");
                Log.Info(r.Message.FirstOrDefault());
                return r;
            }

            string ai_backup = Global.AIBackupAI;
            if (!Directory.Exists(ai_backup))
            {
                Directory.CreateDirectory(ai_backup);
            }
            string localfile = ai_backup + filename;
            // `storage_type` 1 means local only and 2 means cloud only. Any other value does both,
            // and then `Success` reflects the cloud step because it runs last.
            if (storage_type != 2)
            {
                try
                {
                    File.Copy(zipfile, localfile, true);
                    r.Success = true;
                }
                catch (Exception)
                {
                    r.Success = false;
                }

                messege.Append("备份到本地" + (r.Success ? "成功" : "失败") + "\r\n");
            }

            if (storage_type != 1)
            {
                // 云端备份
                Dictionary<string, string> parameters = new Dictionary<string, string>()
                {
                    { "id_masteruser",user.id_masteruser },
                    { "id_shop",user.id_shop },
                    { "id_cyuser",user.id_cyuser },
                    { "phone", user.id_lszd},
                    { "mc", mc},
                    { "filename", filename},
                    { "records", cont.ToString()},
                    { "version",ai_version}
                };
                // The signature is computed over the parameters before "sign" is added, so "sign"
                // itself is not part of what is signed.
                string sign = SignUtil.SignRequest(parameters, Global.sign_key);
                parameters.Add("sign", sign);
                Log.Info("备份AI数据请求报文：" + Global.SSOUrl + ApiUrl.Backup + "?" + HttpUtil.BuildQuery(parameters) + "," + zipfile + "," + mc + "," + filename);
                string ret = HttpUtil.PostFile(Global.SSOUrl + ApiUrl.Backup, parameters, zipfile, mc, filename);

                Log.Info("备份AI数据返回报文：" + ret);
                // A null or unparsable response becomes an empty result, which does not count as
                // done.
                ServiceResult sr = (JsonConvert.DeserializeObject<ServiceResult>(ret) ?? new ServiceResult());
                r.Success = (sr.State == ServiceState.Done);
                messege.Append("备份到云端" + (r.Success ? "成功" : "失败"));
            }
            // 记录备份日志
            List<AIBackup> AIBackupLog = new List<AIBackup>();
            string BackupFile = Global.AIBackupAI + "list.json";
            if (File.Exists(BackupFile))
            {
                AIBackupLog = JsonConvert.DeserializeObject<List<AIBackup>>(TextUtil.ReadToFile(BackupFile));
                // An existing entry with the same file name is replaced, not duplicated. If there
                // is none, `Remove(null)` just returns false.
                AIBackupLog.Remove(AIBackupLog.FirstOrDefault(t => t.filename == filename));
            }
            // The log entry always points at the local path, even when the backup went only to the
            // cloud.
            AIBackupLog.Add(new AIBackup() { filename = filename, version = ai_version, mc = mc, path = localfile, rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), records = cont, type = auto == 1 ? "自动备份" : "手动备份" });
            TextUtil.WriteToFile(BackupFile, JsonConvert.SerializeObject(AIBackupLog), true);

            // 删除临时文件
            Directory.Delete(temp_dir, true);
            r.Message.Add(messege.ToString());
            Log.Info(r.Message.FirstOrDefault());
            return r;
        }
        #endregion

        #region 获取本地备份列表
        /// <summary>
        /// 获取本地备份列表
        /// </summary>
        /// <param name="storage_type"></param>
        /// <returns></returns>
        public List<AIBackup> GetBackupList(int storage_type = 1)
        {
            // Lists backups from `list.json` when `storage_type` is 1, otherwise from the server.
            // Only entries made with the current engine version are kept.
            List<AIBackup> backups = new List<AIBackup>();
            string ai_version = VersionUtil.aiversion;
            if (storage_type == 1)
            {
                string BackupFile = Global.AIBackupAI + "list.json";
                if (File.Exists(BackupFile))
                {
                    backups = JsonConvert.DeserializeObject<List<AIBackup>>(TextUtil.ReadToFile(BackupFile));
                    // 只取和当前的ai版本一起的备份记录
                    backups = backups.Where(t => t.version == ai_version)?.ToList();
                }
            }
            else
            {
                Dictionary<string, string> parameters = new Dictionary<string, string>() {
                    { "id_masteruser",user.id_masteruser },
                    { "id_shop",user.id_shop },
                    { "id_cyuser",user.id_cyuser },
                    { "version", ai_version}
                };
                // The request parameters carry no signature here, unlike `Backup`.
                ServiceResult r = DoPost(ApiUrl.Recovery ?? "", parameters);
                if (r.State == ServiceState.Done)
                {
                    backups = JsonConvert.DeserializeObject<List<AIBackup>>(r.Data.ToString());
                    // 只取和当前版本一起的备份记录
                    backups = backups.Where(t => t.version == ai_version)?.ToList();
                }
            }

            // Sorted by name, then by creation time, both newest first. Names like yyyyMMdd sort
            // in date order this way.
            var mylist = backups.OrderByDescending(t => t.mc).ThenByDescending(t => t.rq_create);
            // 设置序号
            int index = 0;
            // The items are shared objects, so the numbers and types set here are still there when
            // the sorted list is enumerated again below.
            foreach (var item in mylist)
            {
                index += 1;
                item.no = index;
                // The backup type is derived from the file name, not taken from the stored value.
                item.type = item.filename.Contains("_auto") ? "自动备份" : "手动备份";
            }

            return mylist.ToList();
        }
        #endregion

        #region 还原文件
        /// <summary>
        /// 还原文件
        /// </summary>
        /// <param name="bw"></param>
        /// <param name="filename"></param>
        /// <param name="rec_cover"></param>
        /// <returns></returns>
        public BaseResult Recovery(BackgroundWorker bw, string filename, bool rec_cover)
        {
            // Restores from a local zip path or from a backup URL. It either overwrites the engine
            // database or merges the backup rows into it.
            BaseResult r = new BaseResult() { Success = true };
            bw?.ReportProgress(10, "正在准备还原数据，请稍等...");
            string temp_dir = Global.AIBackupTemp;
            if (!Directory.Exists(temp_dir))
            {
                Directory.CreateDirectory(temp_dir);
            }
            // The local temp name is the last segment after '/'. A Windows path without '/' keeps
            // its full text here.
            string tempe_file = temp_dir + filename.Substring(filename.LastIndexOf("/") + 1);

            if (filename.StartsWith("http"))
            {
                bw?.ReportProgress(10, "正在下载备份文件，请稍等...");
                // The download URL is rebuilt from `SSOUrl` plus the part of the link starting at
                // its first capital 'B'.
                string file = Global.SSOUrl + "/" + filename.Substring(filename.IndexOf("B"));
                r.Success = HttpUtil.DownLoad(file, tempe_file, bw);
                if (r.Success)
                {
                    filename = tempe_file;
                }
                else
                {
                    r.Message.Add("备份文件下载失败");
                    return r;
                }
            }

            // Extracts into the same temp directory, which must then contain `ailenz_3.db`.
            if (!ZipFileUtil.ExeAllDeComp(filename, temp_dir))
            {
                r.Success = false;
                r.Message.Add("备份文件解压失败");
                return r;
            }
            bw?.ReportProgress(10, "正在还原数据库，请稍等...");
            string ai_file = "ailenz_3.db";
            string backup_file = Path.Combine(temp_dir, ai_file);
            string ai_file_dir = Path.Combine(Global.JaldeTecDbDir, ai_file);
            // Overwrite mode copies the database file over the engine's file. Merge mode below
            // inserts only rows whose id is missing, like `Async`, but never deletes existing
            // rows.
            if (rec_cover)
            {
                try
                {
                    File.Copy(backup_file, ai_file_dir, true);
                }
                catch (Exception ex)
                {
                    r.Success = false;
                    r.Message.Clear();
                    r.Message.Add("还原数据失败" + ex.Message);
                    Log.Info(r.Message.FirstOrDefault());
                    return r;
                }

            }
            else
            {
                // 备份数据文件连接
                DbContext.dbType = Enums.DbType.SQLITE;
                DbContext.connStr = "Data Source=" + backup_file + ";Version=3;Initial Catalog=sqlite;";
                // As in `Async`, this connection result replaces `r`.
                r = DBContext.Connection();
                if (!r.Success)
                {
                    r.Message.Clear();
                    r.Message.Add("备份数据连接不成功");
                    return r;
                }

                // 查询备份数据文件
                IEnumerable<JALDETECModel> rows = DBContext.QueryList<JALDETECModel>("select * from feature_list");

                // 识别引擎数据连接
                DbContext.dbType = Enums.DbType.SQLITE;
                // The settings are switched from the backup file to the engine database before the
                // staging statements run.
                DbContext.connStr = "Data Source=" + Global.JaldeTecDbFileName + ";Version=3;Initial Catalog=sqlite;";
                r = DBContext.Connection();
                if (!r.Success)
                {
                    r.Message.Clear();
                    r.Message.Add("AI数据库连接不成功");
                    return r;
                }

                // 创建临时表
                string sql = @"create table if not exists feature_list_tmp (
                                    'id' TEXT,
                                    'features' TEXT,
                                    'norm' REAL,
                                    'feature_id' INTEGER,
                                    'recog_count' INTEGER,
                                    'confirm_count' INTEGER
                                    )";
                DBContext.ExecuteNonQuery(sql);

                //清空临时表
                DBContext.ExecuteNonQuery("delete from feature_list_tmp");

                // 导入临时表
                if (DBContext.BatchInsert<JALDETECModel>(rows) <= 0)
                {
                    r.Success = false;
                    r.Message.Add("导入临时表失败");
                    return r;
                }
                // 导入正式表
                int c = DBContext.ExecuteNonQuery("insert into feature_list select * from feature_list_tmp where id not in (select id from feature_list);");
                if (c < 0)
                {
                    r.Success = false;
                    r.Message.Add("导入正式表失败");
                    return r;
                }

                // The staging table is emptied but not dropped, unlike in `Async`.
                DBContext.ExecuteNonQuery("delete from feature_list_tmp");
            }
            // 重载
            AiLENZCDLL.reload(PAlz);

            Directory.Delete(temp_dir, true);
            r.Success = true;
            r.Message.Clear();
            r.Message.Add("数据还原成功");
            Log.Info(r.Message.FirstOrDefault());
            return r;
        }
        #endregion

        #region 重置数据
        /// <summary>
        /// 重置
        /// </summary>
        /// <returns></returns>
        public BaseResult Reset()
        {
            // Deletes every row with `feature_id` above 10 and keeps the lower ones. It reloads
            // the engine only if something was removed.
            BaseResult r = new BaseResult() { Success = true };
            InitDBContext();

            r = DBContext.Connection();
            if (!r.Success)
            {
                return r;
            }
            string sql = @"delete from feature_list where feature_id > 10";

            var c = DBContext.ExecuteNonQuery(sql);
            // Zero affected rows is reported as already empty, and no reload happens.
            if (c <= 0)
            {
                r.Success = false;
                r.Message.Add($"本地AI已经是空数据");
                return r;
            }

            // 重载
            AiLENZCDLL.reload(PAlz);
            r.Success = true;

            r.Message.Add($"本地AI数据删除成功");
            return r;
        }
        #endregion

        #region 统计
        /// <summary>
        /// Returns a table with one row per item code: the id part between the first '♪' and the
        /// next '_', together with its sample count.
        /// </summary>
        public BaseResult GetRecord()
        {
            BaseResult r = new BaseResult() { Success = true };

            InitDBContext();

            r = DBContext.Connection();
            if (!r.Success)
            {
                return r;
            }

            DataTable dt = DBContext.ExecuteDataTable("select substr((substr(id,(instr(id,'♪')+1))),1,(instr((substr(id,(instr(id,'♪')+1))),'_')-1)) as mc,count(1) as count from feature_list group by mc");

            if (dt != null)
            {
                r.Success = true;
                r.Data = dt;
                return r;

            }
            else
            {
                r.Success = false;
                r.Message.Clear();
                r.Message.Add("未查询到数据");
                return r;
            }
        }
                
        /// <summary>
        /// Returns the total row count of `feature_list` as an int in `Data`. `DeleteAI` and
        /// `Backup` read it with a pattern match.
        /// </summary>
        public BaseResult GetCount()
        {
            BaseResult r = new BaseResult() { Success = true };

            InitDBContext();

            r = DBContext.Connection();
            if (!r.Success)
            {
                Log.Info("连接不成功" + Global.JaldeTecDbFileName);
                return r;
            }
            int c = Convert.ToInt32(DBContext.ExecuteScalar("SELECT count(1) FROM feature_list;"));
            r.Data = c;
            return r;

        }
        /// <summary>
        /// Asks the engine itself for its SKU count. An unparsable reply gives 0.
        /// </summary>
        public BaseResult GetSKUCount()
        {
            BaseResult r = new BaseResult() { Success = true };
            IntPtr skuAPtr = AiLENZCDLL.checkSkuNumber(PAlz);
            string result = Marshal.PtrToStringAnsi(skuAPtr);
            AiLENZCDLL.freeStrMem(skuAPtr);
            int.TryParse(result, out int c);
            r.Data = c;
            return r;

        }
        #endregion
              
        #region 重载
        /// <summary>
        /// Tells the engine to re-read its stored data, with no result checked.
        /// </summary>
        public void ReLoad()
        {
            AiLENZCDLL.reload(PAlz);
        }
        #endregion

        /// <summary>
        /// Activation runs in three steps: a bundled registration tool produces a machine code, the
        /// server returns a license, and a test recognition checks that license.
        /// </summary>
        public BaseResult ActiveLicense(string license)
        {
            BaseResult r = new BaseResult() { Success = false };
            if (string.IsNullOrEmpty(license))
            {
                r.Success = false;
                r.Message.Add("请输入激活码");
                return r;
            }
            
            string FileRigester = Global.BaseDirectory + "aireg.exe";
            if (!File.Exists(FileRigester))
            {
                // Writes the bundled executable out the first time it is needed.
                File.WriteAllBytes(FileRigester, Properties.Resources.aireg);
            }
            if (!File.Exists(FileRigester))
            {
                r.Success = false;
                r.Message.Add("未找到注册机");
                return r;
            }
            Process p = new Process();
            // Quotes the license so the tool receives it as a single argument, even with spaces or
            // quotes in it.
            ProcessStartInfo start = new ProcessStartInfo("aireg.exe", QuoteArgument(license));
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.CreateNoWindow = true;
            p.StartInfo = start;
            p.Start();
            // Waits at most 2 seconds for the tool to exit before its output is read.
            p.WaitForExit(2000);
            string license_code = p.StandardOutput.ReadToEnd();            
            Log.Info("license_code：" + license_code);
            p.Close();

            //设置请求参数
            Dictionary<string, string> parameters = new Dictionary<string, string>() {
                { "os", "w" },
                { "code", license_code},
                { "license", license}
            };
            // The signature covers the raw code. The code is replaced by its URL-encoded form only
            // after signing.
            parameters.Add("sign", SignUtil.SignRequest(parameters, Global.sign_key));
            parameters.Remove("code");
            parameters.Add("code", HttpUtility.UrlEncode(license_code));
            ServiceResult jett = DoPost(ApiUrl.ActivationLicense, parameters, false);

            r.Success = jett.State == ServiceState.Done;
            r.Message.Add(jett.Message);
            r.Data = jett.Data;
            if (r.Success)
            {
                // Which license file to write depends on `JALDETECUtil._IsJALDETEC`.
                string file = JALDETECUtil._IsJALDETEC ? Global.JaldeTecLicense : Global.MySQLAiLicense;
                string license_new = r.Data?.ToString() ?? "";
                FileStream tempRegFile = new FileStream(file, FileMode.Create, FileAccess.Write);
                BinaryWriter zedRegFile = new BinaryWriter(tempRegFile);
                // The server returns the license as Base64. Invalid text throws here, and the
                // exception is not caught in this method.
                byte[] bytes = Convert.FromBase64String(license_new);
                zedRegFile.Write(bytes);
                tempRegFile.Close();
                zedRegFile.Close();
                // 重载
                AiLENZCDLL.reload(PAlz);

                // 测试识别
                string testimg = "Temp.jpg";
                // A test run confirms the new license. If `Temp.jpg` is missing, `Recognize` falls
                // back to a blank bitmap, so the engine is still called.
                if (!Recognize(testimg).Success)
                {
                    r.Success = false;
                    r.Message.Add("激活码无效或被占用");
                    return r;
                }

                r.Message.Clear();
                r.Message.Add("激活成功");
            }
            return r;
        }

        #endregion

        #region 识别引擎相关的私有方法
        /// <summary>
        /// 指针
        /// </summary>
        static IntPtr _pAlz = IntPtr.Zero;
        /// <summary>
        /// 识别引擎指针
        /// </summary>
        private IntPtr PAlz
        {
            // Creates the engine on first access, pointed at a fixed directory. The handle is
            // static, so every instance shares it for the life of the process.
            get
            {
                if (_pAlz == IntPtr.Zero)
                {
                    _pAlz = AiLENZCDLL.CreateAlz("D:/JALDETEC/");
                }
                return _pAlz;
            }
        }



        /// <summary>
        /// 注册 
        /// </summary>
        public BaseResult Registration(string sn="")
        {
            // Starts as failed with a default activation message. Each branch below overwrites it
            // or returns early.
            BaseResult r = new BaseResult() { Success = false,Message=new List<string>() { "激活失败" } };
            try
            {
                // With no serial given, a license present only at the `MySQLAiLicense` path is
                // copied to the engine's license path and the engine is reloaded. The call then
                // returns without contacting the registration service.
                if (string.IsNullOrEmpty(sn) && File.Exists(Global.MySQLAiLicense) && !File.Exists(Global.JaldeTecLicense))
                {
                    File.Copy(Global.MySQLAiLicense, Global.JaldeTecLicense, true);                    
                    int alzRe = AiLENZCDLL.reload(PAlz);
                    Log.Info($"AiLENZCDLL.reload=>{alzRe}");
                    r.Success = true;
                    return r;
                }
                // Registration runs when the engine license is missing, or when the caller passes
                // a serial explicitly. A passed serial wins over the one in check.ini.
                if (!File.Exists(Global.JaldeTecLicense) || !string.IsNullOrEmpty(sn))
                {                    
                    Newtonsoft.Json.Linq.JObject jRegistration = new Newtonsoft.Json.Linq.JObject();

                    IniUtil initemp = new IniUtil(Global.JaldeTecDir + "\\config\\check.ini");
                    string SN = initemp.GetValue("Machine", "SN");
                    if (!string.IsNullOrEmpty(sn))
                    {
                        SN = sn;
                    }
                    if (string.IsNullOrEmpty(SN))
                    {
                        r.Success = false;
                        r.Message.Clear();
                        r.Message.Add( "未注册");
                        return r;
                    }
                    jRegistration.Add("company_id", "YOUR_COMPANY_ID");
                    jRegistration.Add("license", SN);
                    string json = jRegistration.ToString();

                    // The engine receives JSON with a company id and the license serial, and
                    // returns a status text.
                    IntPtr sayRe = AiLENZCDLL.registration(PAlz, json);
                    string c_result = Marshal.PtrToStringAnsi(sayRe);
                    Log.Info("AiLENZCDLL.registration=>" + c_result);
                    AiLENZCDLL.freeStrMem(sayRe);
                    // Any reply containing "success", in any letter case, counts as activated.
                    if (!string.IsNullOrEmpty(c_result) && c_result.ToLower().Contains("success"))
                    {
                        r.Success = true;
                        r.Message.Clear();
                        r.Message.Add("激活成功");
                    }
                    else
                    {
                        if (c_result == "License incorrect, please check license")
                        {
                            r.Success = false;
                            r.Message.Clear();
                            r.Message.Add("注册码错误，请确认输入正确注册码");
                            return r;
                        }
                        // An already-used serial still counts as success when a license file
                        // exists locally, because that file means this machine holds the
                        // activation.
                        if (c_result == "License has been used")
                        {
                            if (File.Exists(Global.JaldeTecLicense))
                            {
                                r.Success = true;
                                r.Message.Clear();
                                r.Message.Add("注册码已激活");
                                return r;
                            }
                            else
                            {
                                r.Success = false;
                                r.Message.Clear();
                                r.Message.Add("注册码已使用");
                                return r;
                            }
                        }
                        if (c_result == "Cannot connect to server, please check internet")
                        {
                            r.Success = false;
                            r.Message.Clear();
                            r.Message.Add("不能连接服务器，请检查网络");
                            return r;
                        }
                    }

                    // Reached after success or after an unrecognised reply. In the second case `r`
                    // still says activation failed, but the engine is reloaded anyway.
                    int temCC = AiLENZCDLL.reload(PAlz);
                    Log.Info($"AiLENZCDLL.reload=>{temCC}");
                }
                else
                {
                    // Already licensed and no serial passed: success rests only on the license
                    // file existing.
                    if (File.Exists(Global.JaldeTecLicense))
                    {
                        r.Success = true;
                    }
                }
                
            }
            catch(Exception ex)
            {
                Log.Info("CYAIBLL=>Registration=>Exception=>" + ex.Message);
            }

            return r;
        }

        /// <summary>
        /// Returns the engine's version text. The native buffer is freed once it has been copied.
        /// </summary>
        private string GetVersion()
        {
            IntPtr versionAPtr = AiLENZCDLL.checkVersion(PAlz);
            string result = Marshal.PtrToStringAnsi(versionAPtr);
            AiLENZCDLL.freeStrMem(versionAPtr);
            return result;
        }
        /// <summary>
        /// Returns the engine's SKU count, or 0 if the reply does not parse.
        /// </summary>
        private int GetSkuNumber()
        {
            IntPtr skuAPtr = AiLENZCDLL.checkSkuNumber(PAlz);
            string result= Marshal.PtrToStringAnsi(skuAPtr);
            AiLENZCDLL.freeStrMem(skuAPtr);
            int.TryParse(result, out int c);
            return c;
        }


        /// <summary>
        /// 保存特征文件
        /// </summary>
        /// <param name="fileName"></param>
        private void Save(string fileName)
        {
            // Runs in the background, so the caller does not wait for the copy and delete. Errors
            // are only logged.
            Task.Run(() => {
                try
                {
                    //保存识别过的特征信息
                    if (File.Exists(fileName))
                    {
                        // Overwrites one fixed file, so only the most recently recognised image is
                        // kept.
                        File.Copy(fileName, DirectoryUtil.ImagesTempDir + "feature.jpg", true);
                        File.Delete(fileName);
                    }
                }
                catch(Exception ex)
                {
                    Log.Info(ex.Message);
                }                
            });
        }

        /// <summary>
        /// Points the shared static settings at the engine database. It must be called before a
        /// query, because other methods may have left them pointing at a backup file.
        /// </summary>
        private void InitDBContext()
        {
            DbContext.dbType = Enums.DbType.SQLITE;
            DbContext.connStr = "Data Source=" + Global.JaldeTecDbFileName + ";Version=3;Initial Catalog=sqlite;";
        }

        /// <summary>
        /// 将字符串作为单个命令行参数传递
        /// </summary>
        /// <param name="arg"></param>
        /// <returns></returns>
        private static string QuoteArgument(string arg)
        {
            // Quotes by Windows command-line rules. Non-empty text without whitespace or quotes is
            // passed unchanged. An empty string becomes "" so it still counts as one argument.
            if (arg.Length > 0 && arg.IndexOfAny(new[] { ' ', '\t', '\r', '\n', '\v', '"' }) < 0)
            {
                return arg;
            }
            StringBuilder sb = new StringBuilder("\"");
            int backslashes = 0;
            foreach (char ch in arg)
            {
                // Backslashes are counted rather than written, because how many to write depends
                // on the character that follows.
                if (ch == '\\')
                {
                    backslashes++;
                    continue;
                }
                // Before a quote, the run of backslashes is doubled and one more is added to
                // escape the quote itself. Before other characters they stay as they are. For
                // example, a"b becomes "a\"b".
                sb.Append('\\', ch == '"' ? backslashes * 2 + 1 : backslashes);
                backslashes = 0;
                sb.Append(ch);
            }
            // Trailing backslashes are doubled so that the closing quote is not escaped. For
            // example, "x y\" is written with "\\" before the final quote.
            sb.Append('\\', backslashes * 2).Append('"');
            return sb.ToString();
        }

        #endregion
    }
}
