/*
 * Wraps the recognition engine held in CYAIBLL. Most calls pass straight through to it. The rest
 * report progress through an optional BackgroundWorker, write per-product counts to a JSON file,
 * and import cloud feature rows into the local SQLite file through a staging table. They also
 * re-learn from images saved in per-product directories and call the server to check the version
 * or delete a cloud backup. Every outcome comes back as a BaseResult with Success and a message
 * list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;

namespace JalriMex.AI
{
    /// <summary>
    /// AI识别业务逻辑：识别、学习、删除、同步、备份还原交给识别引擎（CYAIBLL），
    /// 这里只做引擎之外的事（统计、下载、重新学习、升级检查、删除备份）
    /// </summary>
    public class AIBLL : BaseBLL, IAIBLL
    {
        /// <summary>
        /// 识别引擎
        /// </summary>
        private readonly ICYAIBLL CYAIBLL = new CYAIBLL();

        #region 注册
        /// <summary>
        /// 检查识别引擎的注册（许可证）
        /// </summary>
        public BaseResult Register()
        {
            BaseResult br = CYAIBLL.Registration();
            // Only the engine's first message is logged.
            Log.Info("AI注册检查：" + br.Message.FirstOrDefault());
            return br;
        }
        #endregion

        #region 识别
        /// <summary>
        /// 识别
        /// </summary>
        /// <param name="fileName">图片文件</param>
        /// <param name="buffer">图片文件不存在时用这张图片</param>
        /// <param name="idenifyCount">识别次数</param>
        /// <param name="save">识别后保留图片作为特征图（引擎总会保留）</param>
        public BaseResult Recognize(string fileName, byte[] buffer, long idenifyCount, bool save)
        {
            // The buffer is written only when a file name is given, no file exists there and a
            // buffer was passed. An existing file is never overwritten, and the same file name
            // goes to the engine either way.
            if (!string.IsNullOrEmpty(fileName) && !File.Exists(fileName) && buffer != null)
            {
                File.WriteAllBytes(fileName, buffer);
            }
            return CYAIBLL.Recognize(fileName, idenifyCount);
        }
        #endregion

        #region 学习
        /// <summary>
        /// 新增
        /// </summary>
        public BaseResult Add(AIResult model)
        {
            return CYAIBLL.Add(model);
        }

        /// <summary>
        /// 学习（强化）
        /// </summary>
        public BaseResult Reinforce(AIResult model)
        {
            return CYAIBLL.Confirm(model);
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除商品的学习数据
        /// </summary>
        public BaseResult Delete(List<string> list, BackgroundWorker bw)
        {
            return CYAIBLL.DeleteSku(list, bw);
        }

        /// <summary>
        /// 删除全部学习数据
        /// </summary>
        public BaseResult DeleteData(BackgroundWorker bw)
        {
            bw?.ReportProgress(10, "正在删除本地AI数据，请稍等...");
            return CYAIBLL.Reset();
        }
        #endregion

        #region 统计
        /// <summary>
        /// 学习总数；同时把每个商品的学习记录数写入 aidata.json（商品列表显示）
        /// </summary>
        public int GetCount(BackgroundWorker bw)
        {
            bw?.ReportProgress(10, "正在统计AI学习数据，请稍等...");
            BaseResult r = CYAIBLL.GetRecord();
            // The per-product file is rewritten only when GetRecord succeeds with a DataTable;
            // otherwise the previous file stays. The total is fetched by a separate call.
            if (r.Success && r.Data is DataTable dt)
            {
                List<GoodsModel> list = dt.Rows.Cast<DataRow>().Select(row => new GoodsModel { mc = $"{row["mc"]}", count = Convert.ToInt32(row["count"]) }).ToList();
                Directory.CreateDirectory(Path.GetDirectoryName(Global.AIDataFileName));
                TextUtil.WriteToFile(Global.AIDataFileName, JsonConvert.SerializeObject(list), true);
            }
            r = CYAIBLL.GetCount();
            // Non-int Data, including a failed call, yields 0.
            return r.Data is int c ? c : 0;
        }
        #endregion

        #region 下载AI数据
        /// <summary>
        /// 从云端下载本店的AI学习数据，加入本地（已有的不重复加入）
        /// </summary>
        public BaseResult GetList(BackgroundWorker bw)
        {
            BaseResult r = new BaseResult { Success = false };
            bw?.ReportProgress(10, "正在下载AI学习数据，请稍等...");
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                { "id_masteruser", user.id_masteruser },
                { "id_shop", user.id_shop },
                { "id_cyuser", user.id_cyuser },
                { "version", VersionUtil.aiversion }
            };
            ServiceResult sr = DoPost(ApiUrl.GetFeatureList, parameters);
            // Any state other than Done returns here before the database is touched, carrying the
            // service's message or a default.
            if (sr.State != ServiceState.Done)
            {
                r.Message.Add(string.IsNullOrEmpty(sr.Message) ? "下载AI学习数据失败" : sr.Message);
                return r;
            }
            List<FeatureModel> rows = JsonConvert.DeserializeObject<List<FeatureModel>>($"{sr.Data}") ?? new List<FeatureModel>();

            bw?.ReportProgress(50, "正在导入AI学习数据，请稍等...");
            DbContext db = new DbContext();
            // Database type and connection string are set on the DbContext type before the first
            // statement, pointing the queries below at the local file.
            DbContext.dbType = Enums.DbType.SQLITE;
            DbContext.connStr = "Data Source=" + Global.JaldeTecDbFileName + ";Version=3;Initial Catalog=sqlite;";
            db.ExecuteNonQuery("create table if not exists feature_list_tmp ('id' TEXT, 'features' TEXT, 'norm' REAL, 'feature_id' INTEGER, 'recog_count' INTEGER, 'confirm_count' INTEGER)");
            // Emptied first in case an earlier run left rows behind.
            db.ExecuteNonQuery("delete from feature_list_tmp");
            db.BatchInsert(rows.Select(t => new JALDETECModel { id = t.id, features = t.features, norm = (decimal)t.norm }));
            // Only ids not already in feature_list are copied, so repeated downloads add no
            // duplicates. select * needs the staging table's columns to match feature_list's in
            // number and order. c becomes the count reported to the user.
            int c = db.ExecuteNonQuery("insert into feature_list select * from feature_list_tmp where id not in (select id from feature_list);");
            db.ExecuteNonQuery("drop table feature_list_tmp");
            CYAIBLL.ReLoad();

            r.Success = true;
            r.Message.Add($"AI学习数据下载完成，共{c}条");
            Log.Info(r.Message.FirstOrDefault());
            return r;
        }
        #endregion

        #region 同步
        /// <summary>
        /// 从另一台AI秤同步学习数据
        /// </summary>
        public BaseResult Async(BackgroundWorker bw, string ip)
        {
            return CYAIBLL.Async(ip, bw);
        }
        #endregion

        #region 重新学习
        /// <summary>
        /// 已保存的学习图片：每个商品一个目录，count 为图片总数
        /// </summary>
        public DirectoryInfo[] GetStudyFilesCount(out long count)
        {
            count = 0;
            // A missing items directory gives an empty array and count 0.
            if (!Directory.Exists(Global.AIItemsDirectory))
            {
                return new DirectoryInfo[0];
            }
            DirectoryInfo[] dirs = new DirectoryInfo(Global.AIItemsDirectory).GetDirectories();
            count = dirs.Sum(t => (long)t.GetFiles("*.jpg").Length);
            return dirs;
        }

        /// <summary>
        /// 上次重新学习时已学的图片数
        /// </summary>
        public int GetStudyCount()
        {
            // A missing or non-numeric ini value leaves c at 0.
            int.TryParse(ini.GetValue(Global.IniKey, "study_count"), out int c);
            return c;
        }

        /// <summary>
        /// 用保存的图片重新学习：完整学习（0）学全部图片，快速学习（1）只学每个商品最近的10张
        /// </summary>
        public BaseResult Restudy(BackgroundWorker bw, int type)
        {
            BaseResult r = new BaseResult { Success = true };
            DirectoryInfo[] dirs = GetStudyFilesCount(out long count);
            int n = 0;
            foreach (DirectoryInfo dir in dirs)
            {
                // Newest first, so type 1 takes each product's ten most recently written images;
                // any other type processes every image.
                IEnumerable<FileInfo> files = dir.GetFiles("*.jpg").OrderByDescending(t => t.LastWriteTime);
                if (type == 1)
                {
                    files = files.Take(10);
                }
                foreach (FileInfo file in files)
                {
                    // Cancelling returns at once with Success false, leaving study_count in the
                    // ini unchanged.
                    if (bw?.CancellationPending == true)
                    {
                        r.Success = false;
                        r.Message.Add("重新学习被中断");
                        return r;
                    }
                    bw?.ReportProgress(10, $"【{dir.Name}】\r\n正在重新学习（{n + 1}）");
                    // 引擎识别后会移走图片，所以识别副本
                    string temp = DirectoryUtil.TempDir + file.Name;
                    file.CopyTo(temp, true);
                    BaseResult br = CYAIBLL.Recognize(temp);
                    // Only recognitions returning an AIModel are confirmed under the directory
                    // name and counted, so n can be below the image count.
                    if (br.Success && br.Data is AIModel model)
                    {
                        CYAIBLL.Confirm(new AIResult { sales_name = dir.Name, feature = model.feature });
                        n++;
                    }
                }
            }
            // Stores the total found at the start, not n: three directories of 25 images store 75
            // even in quick mode, where at most 30 are processed.
            ini.SetValue(Global.IniKey, "study_count", count.ToString());
            r.Message.Add($"重新学习完成，共{n}条");
            Log.Info(r.Message.FirstOrDefault());
            return r;
        }
        #endregion

        #region 升级
        /// <summary>
        /// 检查AI算法版本
        /// </summary>
        public BaseResult Update(BackgroundWorker bw, int type)
        {
            BaseResult r = new BaseResult { Success = false };
            bw?.ReportProgress(10, "正在检查AI版本，请稍等...");
            Dictionary<string, string> parameters = new Dictionary<string, string>
            {
                { "version", VersionUtil.aiversion },
                { "type", type.ToString() }
            };
            ServiceResult sr = DoPost(ApiUrl.GetVersion, parameters);
            r.Success = sr.State == ServiceState.Done;
            // Done without a message reads as already up to date; any other state without one
            // reads as a failed check.
            r.Message.Add(string.IsNullOrEmpty(sr.Message) ? (r.Success ? "已是最新版本" : "检查AI版本失败") : sr.Message);
            return r;
        }
        #endregion

        #region 备份还原
        /// <summary>
        /// 备份
        /// </summary>
        public BaseResult Backup(BackgroundWorker bw, int auto = 0, int storage_type = 1, string mc = "")
        {
            return CYAIBLL.Backup(bw, auto, storage_type, mc);
        }

        /// <summary>
        /// 备份列表
        /// </summary>
        public List<AIBackup> GetBackupList(int storage_type = 1)
        {
            return CYAIBLL.GetBackupList(storage_type);
        }

        /// <summary>
        /// 删除备份：本地删除文件和备份记录，云端请求删除
        /// </summary>
        public BaseResult DeleteBackup(BackgroundWorker bw, AIBackup model, int storage_type)
        {
            BaseResult r = new BaseResult { Success = true };
            bw?.ReportProgress(10, "正在删除备份文件，请稍等...");
            // Type 1 is local: the file is deleted if present, its entry is dropped from list.json
            // by filename, and Success stays true. Any other type asks the server to delete by id,
            // and success follows the service state.
            if (storage_type == 1)
            {
                if (File.Exists(model.path))
                {
                    File.Delete(model.path);
                }
                string BackupFile = Global.AIBackupAI + "list.json";
                List<AIBackup> list = JsonConvert.DeserializeObject<List<AIBackup>>(TextUtil.ReadToFile(BackupFile)) ?? new List<AIBackup>();
                list.RemoveAll(t => t.filename == model.filename);
                TextUtil.WriteToFile(BackupFile, JsonConvert.SerializeObject(list), true);
            }
            else
            {
                Dictionary<string, string> parameters = new Dictionary<string, string>
                {
                    { "id_masteruser", user.id_masteruser },
                    { "id_shop", user.id_shop },
                    { "id_cyuser", user.id_cyuser },
                    { "id", model.id }
                };
                ServiceResult sr = DoPost(ApiUrl.DeleteBackup, parameters);
                r.Success = sr.State == ServiceState.Done;
            }
            r.Message.Add("删除备份" + (r.Success ? "成功" : "失败"));
            Log.Info(r.Message.FirstOrDefault() + "：" + model.mc);
            return r;
        }

        /// <summary>
        /// 还原
        /// </summary>
        public BaseResult Recovery(BackgroundWorker bw, string filename, bool rec_cover)
        {
            return CYAIBLL.Recovery(bw, filename, rec_cover);
        }
        #endregion
    }
}
