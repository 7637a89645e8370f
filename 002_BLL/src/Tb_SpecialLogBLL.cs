/*
 * Records special POS operations in a local log table and uploads them to the server in batches of
 * 15. Both steps happen only while the parameter "is_open_pos_uploadlog" is "1". Add builds the
 * row on a background task from the session fields inherited from BaseBLL. UploadSpeicalLog reads
 * every stored row, normalises the dates, posts each batch through UploadLog, and deletes the rows
 * of each batch the server accepted.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using DAL;
using static Model.Enums;
using Utility;

namespace BLL
{
    /// <summary>
    /// 特殊日志类
    /// </summary>
    public class Tb_SpecialLogBLL :BaseBLL
    {
        private readonly Tb_SpecialLogDAL DAL = new Tb_SpecialLogDAL(dbType);

        /// <summary>
        /// The parameter is read anew on each call. Any value other than "1", including a missing
        /// one, disables both logging and upload.
        /// </summary>
        private bool is_open_pos_uploadlog()
        {
            bool flag = false;
            Ts_ParmBLL ts_ParmBLL = new Ts_ParmBLL();
            string str = ts_ParmBLL.Get("is_open_pos_uploadlog");
            if (str == "1")
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// 添加特殊日志
        /// </summary>
        /// <param name="logType"></param>
        /// <param name="id_bill"></param>
        /// <param name="dh"></param>
        /// <param name="je_ys"></param>
        /// <param name="line"></param>
        /// <param name="before_operation_info"></param>
        /// <param name="after_operation_info"></param>
        /// <returns></returns>
        public int Add(SpecialLogType logType, string id_bill="", string dh = "", decimal? je_ys = null, Line line = null, string before_operation_info = "", string after_operation_info = "")
        {
            // Returns 0 whether or not a row is written. The insert runs on a separate task, so it
            // may finish after Add returns, and errors inside it are not seen here.
            if (!is_open_pos_uploadlog()) return 0;

            Task.Factory.StartNew(() =>
            {
                Tb_SpecialLog log = new Tb_SpecialLog();

                log.id = Guid.NewGuid().ToString();
                log.id_masteruser = id_masteruser;
                log.id_user = id_user;
                log.id_shop = id_shop;
                log.id_lszd = id_lszd;
                log.flag_operate = (int)logType;
                log.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                log.id_bill = id_bill;
                log.dh = dh;
                log.je_ys = je_ys;
                if (line != null)
                {
                    log.id_sp = line.id_sp;
                    // Product details are joined with dashes as code-name-barcode, e.g.
                    // "001-abc-123".
                    log.sp_info = line.bm + "-" + line.mc + "-" + line.barcode;
                }               
                log.before_operation_info = before_operation_info;
                log.after_operation_info = after_operation_info;
                log.version_pos = VersionUtil.APIVERSION;

                log.source_pos = 2;

                DAL.Add(log);
            });

            return 0;
        }

        public List<Tb_SpecialLog> GetList()
        {
           return DAL.GetList();
        }



        /// <summary>
        /// 上传日志 每15条数据上传一次
        /// </summary>
        public void UploadSpeicalLog()
        {
            try
            {
                if (!is_open_pos_uploadlog()) return;

                List<Tb_SpecialLog> list_speciallog = GetList();
                if (list_speciallog.Count == 0)
                {
                    return;
                }

                int err_LogCount = 15;

                #region 转换系统本地时间为国际化格式，har包报文格式错误
                try
                {
                    foreach (var item in list_speciallog)
                    {
                        // The catch sits outside the loop, so one unparsable date leaves that row
                        // and every row after it with the original text.
                        item.rq_create = Convert.ToDateTime(item.rq_create).ToString("yyyy-MM-dd HH:mm:ss");
                    }
                }
                catch (Exception)
                {

                    ;
                }

              
                #endregion

                // The number of batches is the row count divided by 15, rounded up: 31 rows give 3
                // batches of 15, 15 and 1. i is always j + 1 and chooses the slice. A batch that
                // fails stays in the table for a later run.
                int i = 1;

                //根据服务器允许的最大数量来做上传批次
                int length = (int)Math.Ceiling(list_speciallog.Count() * 1.0 / err_LogCount);

                for (int j = 0; j < length; j++)
                {
                    var take_logs = list_speciallog.Skip((i - 1) * err_LogCount).Take(err_LogCount);
                    var result = UploadLog(take_logs.ToList());

                    if (result.Success)
                    {
                        // take_logs is evaluated again over the unchanged list, so the ids include
                        // any duplicate that UploadLog has already deleted.
                        var ids = take_logs.Select(t => t.id).ToArray();
                        Delete(ids);
                    }

                    i++;
                }
            }
            catch (Exception ex)
            {
                Log.Error("上传特殊日志失败 " + ex.Message);
            }
        }


        private BaseResult UploadLog(List<Tb_SpecialLog> list)
        {
            // Starts as success and is then overwritten by the server reply; Message is cleared so
            // that only the latest reply is kept.
            BaseResult result = new BaseResult { Success = true };

            var postData = JsonConvert.SerializeObject(list);

            int counter = 0;
            // counter always reaches 1 at the end of a pass, so the body runs once per call.
            do
            {
                //组装数据
                Dictionary<string, string> data = new Dictionary<string, string>
                {
                    { "id_masteruser", id_masteruser},
                    { "id_shop", id_shop},
                    { "id_user", id_user},
                    { "data", postData},
                };

                var res = this.DoPost(ApiUrl.UploadSpecialLog, data);
                result.Success  = res.State == Model.ServiceState.Done ? true : false;
                result.Message.Clear(); 
                result.Message.Add(res.Message);
                result.Data = res.Data;
                result.Level = res.Level;

                string errMsg = res.Message;
                if (res.Message != null && errMsg.Contains("重复键值为"))
                {
                    //服务器报主键重复时，删除重复的本地日志
                    int start = errMsg.IndexOf('(');
                    // The key is the 36 characters after the first "(" in the server's
                    // duplicate-key message, which is the length of the Guid strings that Add
                    // assigns as ids. The matching local row is deleted and removed from the
                    // batch. If the batch becomes empty, the failed result is returned at once.
                    string key = errMsg.Substring(start + 1, 36);
                    Delete(new string[] { key });
                    counter = 0;

                    Tb_SpecialLog del_item = list.Find(t => t.id == key);
                    list.Remove(del_item);
                    if (list.Count == 0)
                        return result;

                    postData = JsonConvert.SerializeObject(list);
                    data = new Dictionary<string, string>
                    {
                        { "id_masteruser", id_masteruser},
                        { "id_shop", id_shop},
                        { "id_user", id_user},
                        { "data", postData},
                    };
                }
                counter++;
            } while (!result.Success && counter < 1);

            return result;
        }

        /// <summary>
        /// Deletes the local log rows with the given ids through the DAL and returns its result.
        /// </summary>
        public bool Delete(string[]ids)
        {
            return DAL.Delete(ids);
        }
    }

}
