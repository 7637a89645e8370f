/*
 * Pushes product data from the local database to an electronic shelf-label service and to network
 * scales, and keeps the scale settings and upload records in step. Async reads unsent rows of
 * tb_shopsp_esl, keeps the newest row per barcode and scales prices. It then passes the list to
 * one of two uploaders chosen by the BRAND setting. A row counts as sent once it is copied into
 * tb_shopsp_esl_tmp, which DeleteAsyncData later clears. Send filters items for each configured
 * scale and hands them to a brand handler created by reflection, storing each scale's highest
 * nlast in the IP config file, which GetConfig and SetConfig also exchange with the server.
 */
using JalriMex.CcTool.DAL;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;
using JalriMex.CcTool.Utility;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace JalriMex.CcTool.BLL
{
    /// <summary>
    /// The two BLL properties are not null-checked. Tb_ShopspBLL must be assigned before
    /// CheckNotUpload runs, and Tb_Scale_HotkeyBLL before Send runs.
    /// </summary>
    public class SendBLL : BaseBLL, ISendBLL
    {
        /// <summary>
        /// Counts failed page posts in the signed uploader. Only a failed post raises it and only
        /// the five-failure pause resets it, so successes in between do not clear earlier failures.
        /// </summary>
        private int fail_count;
        ITb_ShopspBLL _Tb_ShopspBLL;
        public ITb_ShopspBLL Tb_ShopspBLL
        {
            get => _Tb_ShopspBLL;
            set => _Tb_ShopspBLL = value;
        }
        ITb_Scale_HotkeyBLL _Tb_Scale_HotkeyBLL;
        public ITb_Scale_HotkeyBLL Tb_Scale_HotkeyBLL
        {
            get => _Tb_Scale_HotkeyBLL;
            set => _Tb_Scale_HotkeyBLL = value;
        }
        /// <summary>
        /// Static, so Send calls on different instances are serialized as well, not just calls on
        /// one object.
        /// </summary>
        static object _lock = new object();
        /// <summary>
        /// Runs one full upload pass: it queues promotions that have become due, sends every row
        /// not yet marked in tb_shopsp_esl_tmp, then marks those rows. On failure the unmarked rows
        /// stay in place, so the next call retries them.
        /// </summary>
        public BaseResult Async()
        {
            var result = new BaseResult();
            try
            {
                //检查是否有未上传或传输失败的数据
                CheckNotUpload();

                // Picks only rows whose id is absent from the marker table, which makes the marker
                // table the single record of what has been uploaded.
                List<ThirdItem> dt = DAL.QueryList<ThirdItem>("select * from tb_shopsp_esl a WHERE not exists (select 1 from tb_shopsp_esl_tmp c where c.id=a.id)").ToList();
                // An empty source table, or one whose rows are all already marked, ends here with
                // Success false.
                if (dt.Count() <= 0)
                {
                    result.Success = false;
                    result.Message.Clear();
                    result.Message.Add("没有商品同步到价签系统".ToLang());
                    return result;
                }

                //同一条码多个id时，仅取create_time最新的一个商品数据
                var sendList = dt.GroupBy(x => x.barcode).Select(y => y.OrderByDescending(t => t.rq_create).FirstOrDefault());
                //以最新的数据为准的方式，记录重复的试图上传的数据，避免重复上传
                var deleteList = dt.Where(p => !sendList.Contains(p));
                // Where one barcode has several rows, the older rows are copied to the marker
                // table without being sent. For example, rows id1 and id2 with the same barcode
                // and id2 newer: id2 is sent and id1 is marked now. Ties on rq_create keep the
                // first row in query order.
                if (deleteList != null && deleteList.Any())
                {
                    this.DAL.ExecTransaction((conn, tran) =>
                    {
                        // The "not in" guard makes the insert a no-op for ids already marked, so
                        // running it twice for the same id adds no duplicate row.
                        foreach (var item in deleteList) Dapper.SqlMapper.Execute(conn, "insert into tb_shopsp_esl_tmp select * from tb_shopsp_esl where id not in (select id from tb_shopsp_esl_tmp) and id=@id", new { id = item.id }, tran);
                    }, IsolationLevel.ReadCommitted);
                }

                // Replaces the query result with one row per barcode. Only these rows are
                // price-adjusted and uploaded.
                dt = sendList.ToList();
                if (dt.Count() <= 0)
                {
                    result.Success = false;
                    result.Message.Add("没有商品同步到价签系统".ToLang());
                    Log.Info(result.Message.FirstOrDefault());
                    return result;
                }

                // The prices of weighed items (flag_czfs 1) are doubled only when CONVERTTOKG is
                // "1"; every other item keeps factor 1.
                bool isToKg = BaseUtil.ini.GetValue("REMEMBER", "CONVERTTOKG") == "1";
                foreach (var item in dt)
                {
                    int czzs = 1;
                    if (isToKg && item.flag_czfs == 1)
                    {
                        czzs = 2;  //约定乘以 2
                    }
                    // Example: dj_ls 12.5 on a weighed item with the setting on becomes 25, then
                    // Digit(2) is applied. These are in-memory objects, so the stored rows keep
                    // their prices.
                    item.dj_hy = (item.dj_hy * czzs).Digit(2);
                    item.dj_ls = (item.dj_ls * czzs).Digit(2);
                    item.dj_cx = (item.dj_cx * czzs).Digit(2);
                    item.dj_xj = (item.dj_xj * czzs).Digit(2);
                }

                // Must be taken before the upload call, because the signed uploader replaces each
                // item's id with its barcode, so ids read from dt afterwards would not match table
                // ids.
                var sentIds = dt.Select(t => t.id).ToList();
                #region CySoft价签系統
                // Any BRAND value other than "HANSHOWESL", including an empty one, goes to the
                // JalriMex endpoint.
                if (BaseUtil.ini.GetValue("ESLSETTING", "BRAND") == "HANSHOWESL")
                {
                    result = HanshowEsl(dt);
                }
                else
                {
                    result = JalriMexEsl(dt);
                }
                // Returned as is, keeping the uploader's own message. Nothing more is marked here.
                if (!result.Success)
                {
                    return result;
                }
                // This marks the rows that were sent, by the ids read at the top.
                // The JalriMex path has already marked its pages one by one, so the "not in"
                // filter keeps this insert from adding duplicates.
                this.DAL.ExecTransaction((conn, tran) =>
                {
                    foreach (var sentId in sentIds) Dapper.SqlMapper.Execute(conn, "insert into tb_shopsp_esl_tmp select * from tb_shopsp_esl where id not in (select id from tb_shopsp_esl_tmp) and id=@id", new { id = sentId }, tran);
                }, IsolationLevel.ReadCommitted);
                // The success message ends with the number of distinct barcodes sent, not the
                // number of source rows.
                result.Message.Clear();
                result.Message.Add($"{"同步电子价签系统成功".ToLang()} {dt.Count()}");
                #endregion
            }
            catch (Exception e)
            {
                // Any exception, including one from the marking transaction, gives Success false
                // with a generic message; the detail goes only to the log.
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("同步数据到电子价签系统异常错误".ToLang());
                Log.Info("同步数据到电子价签系统异常错误=>Exception=>" + e.Message);
            }
            Log.Info("同步数据到电子价签系统结束");
            return result;
        }
        /// <summary>
        /// Returns the result of GetKey unchanged; on success its Data holds the AppIdModel that
        /// SaveConfig and the signed uploader need.
        /// </summary>
        public BaseResult Check()
        {
            return GetKey();
        }
        /// <summary>
        /// Sends the shop record for the given app credentials and stores the resulting shop code
        /// in ESLSHOP.
        /// </summary>
        public BaseResult CheckShop(AppIdModel obj)
        {
            return SyncShop(obj);
        }
        /// <summary>
        /// Asks the server whether this shop may use the service. The local-service endpoint is
        /// tried first, and the MQTT service endpoint is tried only when the first reply is empty
        /// or not Done.
        /// </summary>
        public BaseResult CheckService()
        {
            BaseResult result = new BaseResult();
            try
            {
                string appid = BaseUtil.ini.GetValue("ESLSETTING", "APPID");
                string appSecret = BaseUtil.ini.GetValue("ESLSETTING", "APPSECRET");
                string id_shop = BaseUtil.ini.GetValue("ESLSETTING", "STORESCODE");
                // The device serial is an MD5 of the inherited mac value plus a fixed suffix, so
                // it stays the same from call to call on one machine.
                string devicesn = EncryptUtil.Md5(mac + "LOCAL_SERVICE");
                Dictionary<string, string> dic = new Dictionary<string, string>
                {
                    { "appid", appid },
                    { "id_shop", id_shop },
                    { "devicesn", devicesn },
                    { "ts", GetTimeStamp() },
                };
                // The signature covers the four entries added above, so it is added last and both
                // endpoints receive the same signed dictionary.
                dic.Add("sign", SignUtil.SignRequest(dic, appSecret));
                string result1 = new WebUtils().DoPost(Url + ApiUrl.LocalSvcService_Check, dic, 60000);
                ServiceResult serviceResult;
                if (!string.IsNullOrEmpty(result1))
                {
                    serviceResult = JsonConvert.DeserializeObject<ServiceResult>(result1, false);
                    if (serviceResult.State == ServiceState.Done)
                    {
                        // A Done reply from the local endpoint records LocalSvc=1 in the ini file
                        // and returns without calling the second endpoint.
                        BaseUtil.ini.SetValue("ESLSETTING", "LocalSvc", "1");
                        result.Success = serviceResult.State == ServiceState.Done;
                        result.Data = serviceResult.Data;
                        result.Message.Add(serviceResult.Message);
                        return result;
                    }
                }

                result1 = new WebUtils().DoPost(Url + ApiUrl.MQTTService_CheckService, dic, 60000);
                // An empty second reply is turned into an exception so it reaches the same catch
                // and message as a network failure.
                if (string.IsNullOrEmpty(result1)) throw new Exception("");
                serviceResult = JsonConvert.DeserializeObject<ServiceResult>(result1, false);
                result.Success = serviceResult.State == ServiceState.Done;
                result.Data = serviceResult.Data;
                result.Message.Add(serviceResult.Message);
            }
            catch (Exception)
            {
                // Every failure path, whatever its cause, ends with the same fixed message, and
                // the message list is cleared first so only that text remains.
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("该门店未开启服务权限，请联系经销商");
                return result;
            }
            return result;
        }
        /// <summary>
        /// Uploads the items to the JalriMex label service in signed pages. The steps run in this
        /// order: get the key, sync the shop, normalize the items, then send the pages. Each page
        /// is marked as sent only after the server accepts it.
        /// </summary>
        BaseResult JalriMexEsl(List<ThirdItem> list)
        {
            var result = new BaseResult();
            foreach (var item in JsonConvert.DeserializeObject<List<ThirdItem>>(JsonConvert.SerializeObject(list)))
            {
                item.rq_create = null;
                item.id = null;
                item.id_sp = null;
                item.nlast_client = 0;
            }

            // After five failed posts the next call resets the counter and blocks the calling
            // thread for 300 seconds before trying again.
            if (fail_count >= 5)
            {
                fail_count = 0;
                Thread.Sleep(300 * 1000);
            }

            #region 电子价签标签签名
            Log.Info("开始获取电子价签系统签名");
            // Gets the app id and secret. A failed call, null Data or Data of another type ends
            // the upload with that result.
            result = GetKey();
            if (!result.Success || result.Data == null)
            {
                return result;
            }
            var appId = result.Data as AppIdModel;
            if (appId == null)
            {
                return result;
            }
            #endregion

            #region 获取门店编码
            // SyncShop writes ESLSHOP to the ini file, so it must finish before ESLSHOP is read
            // below; otherwise an older or empty shop code would be sent.
            result = this.SyncShop(appId);
            if (!result.Success)
            {
                return result;
            }
            #endregion  

            string id_shop = BaseUtil.ini.GetValue("ESLSETTING", "ESLSHOP");
            string ip = BaseUtil.ini.GetValue("REMEMBER", "IP");
            string mac = BaseUtil.ini.GetValue("REMEMBER", "MAC");
            string ip_local = BaseUtil.ini.GetValue("REMEMBER", "IPLOCAL");
            // When MQTT is "1", every item is sent with flag_nosyncprice 1, otherwise 0.
            bool flag_nosyncprice = BaseUtil.ini.GetValue("ESLSETTING", "MQTT") == "1";
            // From here on the items in list are changed in place. The caller's objects take the
            // barcode as their id, so the original ids are kept in rowIds to mark rows in
            // tb_shopsp_esl_tmp.
            var rowIds = list.Select(t => t.id).ToList();
            foreach (var item in list)
            {
                // A promotional price equal to the retail price counts as no promotion. For
                // example, dj_ls 5 and dj_cx 5 set dj_cx to 0, so the else branch below clears all
                // promotion fields.
                if (item.dj_ls == item.dj_cx)
                {
                    item.dj_cx = 0;
                }
                item.id = item.barcode;
                item.id_sp = null;
                item.id = item.barcode;
                item.id_shop = id_shop;
                item.ip = ip;
                item.mac = mac;
                item.ip_local = ip_local;
                item.flag_nosyncprice = flag_nosyncprice ? 1 : 0;
                item.flag_source = 4;    //来源：BS系统客户端
                // After these two checks flag_state is only 0 or 1, and a deleted item is always
                // sent as 0 even if it was marked active.
                if (item.flag_delete == 1) item.flag_state = 0;
                if (item.flag_state != 1)
                {
                    item.flag_state = 0;
                }
                if (item.dj_cx > 0)
                {
                    if (string.IsNullOrEmpty(item.cx_start))
                    {
                        // A missing start defaults to January 1 of the current year; a missing end
                        // defaults to December 31 ten years from now.
                        item.cx_start = DateTime.Now.ToString("yyyy-01-01 00:00:00");
                    }
                    if (string.IsNullOrEmpty(item.cx_end))
                    {
                        item.cx_end = DateTime.Now.AddYears(10).ToString("yyyy-12-31 23:59:59");
                    }
                    if (string.IsNullOrEmpty(item.cx_time_b))
                    {
                        // Missing daily times default to the whole day, "0000" to "2359", before
                        // both are passed through ToTimeCompact.
                        item.cx_time_b = "0000";
                    }
                    if (string.IsNullOrEmpty(item.cx_time_e))
                    {
                        item.cx_time_e = "2359";
                    }
                    item.cx_time_b = item.cx_time_b.ToTimeCompact();
                    item.cx_time_e = item.cx_time_e.ToTimeCompact();
                    // A start that fails to parse leaves DateTime.MinValue, which the check below
                    // lifts to the fixed floor date, so the field always ends up as a valid
                    // yyyy-MM-dd string.
                    DateTime.TryParse(item.cx_start, out DateTime date);
                    if (date < DateTime.Parse("1900-01-01"))
                    {
                        date = DateTime.Parse("1900-01-01");
                    }
                    // The time of day is dropped here; the time window travels only in cx_time_b
                    // and cx_time_e.
                    item.cx_start = date.ToString("yyyy-MM-dd");
                    DateTime.TryParse(item.cx_end, out DateTime date2);
                    if (date2 < DateTime.Parse("1900-01-01"))
                    {
                        date2 = DateTime.Parse("1900-01-01");
                    }
                    item.cx_end = date2.ToString("yyyy-MM-dd");
                }
                else
                {
                    // Items without a promotion send empty strings rather than nulls, so these
                    // fields stay in the JSON even though nulls are ignored.
                    item.cx_start = "";
                    item.cx_end = "";
                    item.cx_time_b = "";
                    item.cx_time_e = "";
                }
            }

            #region 获取CySoft价签接口地址
            // A missing, non-numeric or non-positive setting becomes 500 and is written back to
            // the ini file, so later calls read 500.
            int.TryParse(BaseUtil.ini.GetValue("ESLSETTING", "AsyncSpCountV2"), out int AsyncSpCount);
            if (AsyncSpCount <= 0)
            {
                AsyncSpCount = 500;
                BaseUtil.ini.SetValue("ESLSETTING", "AsyncSpCountV2", AsyncSpCount.ToString());
            }
            string url = Url + ApiUrl.ThirdService_SyncShopSp;
            string url2 = Url + ApiUrl.ThirdService_SyncShopSpV2;
            string urlValue = url;
            // The choice applies to the whole upload, not per page. For example, with the
            // threshold 500, 500 items use the V2 endpoint for every page, while 499 use the first
            // one.
            if (list.Count >= AsyncSpCount)
            {
                urlValue = url2;
                Log.Info($"超过{AsyncSpCount}使用V2接口上传");
            }
            #endregion

            // The page size comes from REMEMBER/ESLSPPAGESIZE; a missing, non-numeric or
            // non-positive value means 200.
            int.TryParse(BaseUtil.ini.GetValue("REMEMBER", "ESLSPPAGESIZE"), out int pageSize);
            if (pageSize <= 0)
            {
                pageSize = 200;
            }
            string notAsyncField = BaseUtil.ini.GetValue("SETTING", "NotAsyncField");
            // Example: 450 items at 200 per page give Ceiling(2.25) = 3 pages of 200, 200 and 50
            // items.
            int pageCount = (int)Math.Ceiling((double)list.Count / pageSize);
            for (int i = 0; i < pageCount; i++)
            {
                // Page i of list and page i of rowIds use the same Skip/Take, so each page is
                // marked with the ids of exactly the items it sent; this relies on both lists
                // keeping the same order.
                var listLimit = list.Skip(i * pageSize).Take(pageSize);
                // Clears the configured fields on the items of this page themselves, so those
                // properties are left out of the JSON sent below.
                if (!string.IsNullOrEmpty(notAsyncField)) this.ResetFieldsByCondition(listLimit.ToList(), notAsyncField);

                Dictionary<string, string> dic = new Dictionary<string, string>();
                var jsonSerializerSetting = new Newtonsoft.Json.JsonSerializerSettings
                {
                    NullValueHandling = Newtonsoft.Json.NullValueHandling.Ignore,
                    DateFormatString = "yyyy-MM-dd HH:mm:ss"
                };
                // The fingerprint uses default serialization, unlike the payload below, and is
                // compared with a static value shared by every caller in the process.
                var json_md5 = Md5Util.GenerateMd5(JsonConvert.SerializeObject(listLimit));
                Log.Info("json_md5=" + json_md5);
                // A page identical to the last accepted one stops the whole upload with Success
                // false. Pages already sent in this call stay marked.
                if (Md5Util.last_md5 == json_md5)
                {
                    result.Success = false;
                    result.Message.Add("自动同步价签数据与上一次相同，本次不同步".ToLang());
                    Log.Info(result.Message.FirstOrDefault());
                    return result;
                }

                // Nulls are left out of the payload and dates use yyyy-MM-dd HH:mm:ss.
                var jsonData = Newtonsoft.Json.JsonConvert.SerializeObject(listLimit, jsonSerializerSetting);
                Log.Info($"开始上传商品信息，共{listLimit.Count()}条");
                dic.Clear();
                dic.Add("appid", appId.AppID);
                dic.Add("data", jsonData);
                dic.Add("ts", GetTimeStamp());
                // The signature covers appid, data and ts, so it must be added after them and
                // before the post.
                dic.Add("sign", SignUtil.SignRequest(dic, appId.AppSecret));
                result = DoPost(urlValue, dic);
                if (!result.Success)
                {
                    // A rejected page stops the loop; earlier pages stay marked and later ones are
                    // not sent.
                    fail_count++;
                    result.Message.Clear();
                    result.Message.Add("同步商品信息失败".ToLang());
                    return result;
                }
                // The fingerprint is stored only after the server accepts the page, so a rejected
                // page can be sent again unchanged.
                Md5Util.last_md5 = json_md5;
                // Marks this page's rows at once, so a failure on a later page does not cause
                // these rows to be sent again.
                this.DAL.ExecTransaction((conn, tran) =>
                {
                    foreach (var rowId in rowIds.Skip(i * pageSize).Take(pageSize)) Dapper.SqlMapper.Execute(conn, "insert into tb_shopsp_esl_tmp select * from tb_shopsp_esl where id not in (select id from tb_shopsp_esl_tmp) and id=@id", new { id = rowId }, tran);
                }, IsolationLevel.ReadCommitted);
            }
            // Holds the result of the last page post, or the default result when list is empty and
            // the loop never runs.
            return result;
        }
        /// <summary>
        /// 获取门店编码。
        /// 1.商品上传前自动执行
        /// 2.配置界面主动调用
        /// </summary>
        protected BaseResult SyncShop(AppIdModel obj)
        {
            Log.Info("开始上传门店信息");
            #region 封装参数
            // The store code in the ini file decides the record: an empty code sends a master-shop
            // record with empty id and bm, and a non-empty code is sent as id, bm and mc with
            // flag_master 0.
            string bm_shop = BaseUtil.ini.GetValue("ESLSETTING", "STORESCODE");
            Dictionary<string, string> dic = new Dictionary<string, string>();
            string json = JsonConvert.SerializeObject(new List<ThirdShop> {
                new ThirdShop{
                    flag_master=string.IsNullOrEmpty(bm_shop) ? 1 : 0,
                    flag_state=1,
                    mc=bm_shop,
                    id= string.IsNullOrEmpty(bm_shop) ? "" :bm_shop ,
                    bm=string.IsNullOrEmpty(bm_shop) ? "" : bm_shop
                }
            });
            dic.Add("appid", obj.AppID);
            dic.Add("data", json);
            dic.Add("ts", GetTimeStamp());
            dic.Add("sign", SignUtil.SignRequest(dic, obj.AppSecret));
            #endregion
            // The post is signed over appid, data and ts with the app secret from GetKey.
            BaseResult result = DoPost(Url + ApiUrl.ThirdService_SyncShop, dic);
            if (!result.Success)
            {
                result.Message.Clear();
                result.Message.Add("同步门店信息失败".ToLang());
                return result;
            }
            // With null Data the ESLSHOP setting is left as it was.
            if (result.Data != null)
            {
                try
                {
                    var model = new { bm_master = "" };
                    // The reply's bm_master, when present and non-empty, replaces the store code;
                    // otherwise the ini store code itself is saved as ESLSHOP.
                    model = JsonConvert.DeserializeAnonymousType(result.Data?.ToString() ?? "", model);
                    if (!string.IsNullOrEmpty(model.bm_master))
                    {
                        bm_shop = model.bm_master;
                    }
                    BaseUtil.ini.SetValue("ESLSETTING", "ESLSHOP", bm_shop);
                }
                catch (Exception e)
                {
                    // A reply that cannot be read returns with its message replaced and ESLSHOP
                    // unchanged.
                    result.Message.Clear();
                    result.Message.Add("获取门店编码失败".ToLang());
                    Log.Info(result.Message.FirstOrDefault() + "=>Exception=>" + e.Message);
                    return result;
                }
            }
            return result;
        }
        /// <summary>
        /// 重置字段
        /// </summary>
        private void ResetFieldsByCondition<T>(List<T> list, string notAsyncField)
        {
            // 如果传入的列表为空或者没有元素，则直接返回
            if (list == null || !list.Any())
            {
                // Null or empty lists are returned from at once.
                return;
            }

            // 获取元素类型
            Type type = typeof(T);

            // 获取所有的公共属性
            PropertyInfo[] properties = type.GetProperties(BindingFlags.Public | BindingFlags.Instance);

            // 遍历每一行元素
            foreach (var item in list)
            {
                // 遍历每一个属性
                foreach (var property in properties)
                {
                    // 获取属性名
                    string propertyName = property.Name;
                    // Names are matched whole by wrapping both sides in commas. For example,
                    // "mc,dw" becomes ",mc,dw,", which contains ",mc," but not ",m,", so one name
                    // never matches part of another.
                    if (("," + notAsyncField + ",").Contains("," + propertyName + ","))
                    {
                        // 如果字段是引用类型或可为空类型，则将其设置为 null
                        if ((property.CanWrite && property.PropertyType.IsClass) || Nullable.GetUnderlyingType(property.PropertyType) != null)
                        {
                            // Only reference-type and nullable properties are cleared; plain
                            // value-type properties keep their values even when listed.
                            property.SetValue(item, null);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Sends items to the Hanshow endpoint in batches of 1000. Sending stops at the first
        /// rejected batch, and Result reflects the last batch that got a non-empty reply.
        /// Success is true only when resultCode is 1001.
        /// </summary>
        BaseResult HanshowEsl(List<ThirdItem> listMax)
        {
            var result = new BaseResult();
            try
            {
                // With a certificate file present, the customer code and then the store code are
                // appended as path segments unless the URL already contains them; without one the
                // URL is used as configured.
                string url = BaseUtil.ini.GetValue("ESLSETTING", "DOMAIN");
                string custCode = BaseUtil.ini.GetValue("ESLSETTING", "USERCODE");
                string storeCode = BaseUtil.ini.GetValue("ESLSETTING", "STORESCODE");
                string certFile = BaseUtil.ini.GetValue("ESLSETTING", "CERTIFICATE");
                string psw = BaseUtil.ini.GetValue("ESLSETTING", "PASSWORD");
                // A stored password is decrypted before use; an empty one is passed on as empty.
                if (!string.IsNullOrEmpty(psw))
                {
                    psw = EncryptUtil.MD5Decrypt(psw);
                }
                if (File.Exists(certFile))
                {
                    if (!url.Contains(custCode))
                    {
                        url += "/" + custCode;
                    }
                    if (!url.Contains(storeCode))
                    {
                        url += "/" + storeCode;
                    }
                }
                // Each item maps to the request item by barcode and name. Null prices become 0:
                // retail as price1, promotion as price2, member as price3. Weighed items get the
                // weighed sale mode, all others the per-piece mode.
                List<HanshowEslItem> items = new List<HanshowEslItem>();
                foreach (var item in listMax)
                {
                    items.Add(
                        new HanshowEslItem
                        {
                            sku = item.barcode,
                            itemName = item.mc,
                            itemShortName = item.mc,
                            itemStatus = "1",    //使用状态，0-否，1-是
                            price1 = item.dj_ls ?? 0,
                            price2 = item.dj_cx ?? 0,
                            price3 = item.dj_hy ?? 0,
                            saleMode = item.flag_czfs == 1 ? "称重" : "计件",
                            brand = item.brand,
                            unit = item.dw,
                            level1CategoryCode = 1,
                            level1CategoryName = "通用商品",
                        }
                    );
                }
                //每次批量传1000条
                int totalCount = items.Count;
                int batchCount = 1000;
                // Ceiling division: 2500 items give (2500 + 999) / 1000 = 3 batches of 1000, 1000
                // and 500; 0 items give 0 batches and no request.
                int batchIndex = (totalCount + batchCount - 1) / batchCount;
                for (int i = 0; i < batchIndex; i++)
                {
                    var itemValue = items.Skip(i * batchCount).Take(batchCount).ToList();
                    // Each batch gets a new GUID as its batch number, so batches are not tied to
                    // each other by batchNo.
                    string json = JsonConvert.SerializeObject(new HanshowEslModel
                    {
                        storeCode = storeCode,
                        customerStoreCode = custCode,
                        batchNo = Guid.NewGuid().ToString(),
                        batchSize = "1000",
                        items = itemValue
                    });
                    Log.Info("请求报文：" + url);
                    string res = string.Empty;
                    // The certificate request is used whenever the file exists, and a plain post
                    // otherwise, matching the URL built above.
                    if (File.Exists(certFile))
                    {
                        res = HttpUtil.HttpWebRequestWithCertificate(url, json, certFile, psw);
                    }
                    else
                    {
                        res = HttpUtil.Post(url, json);
                    }
                    Log.Info("返回报文：" + res);
                    // An empty reply leaves result as it was and moves to the next batch.
                    if (!string.IsNullOrEmpty(res))
                    {
                        var model = JsonConvert.DeserializeObject<HanshowResult>(res);
                        result.Success = model.resultCode == 1001;
                        result.Message.Clear();
                        result.Message.Add(model.message);
                        if (!result.Success) break;
                    }
                }

            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("HanshowEslBLL=>" + e.Message);
            }
            return result;
        }
        /// <summary>
        /// Downloads products to every checked scale in the IP list. When items are not given, it
        /// loads tb_shopsp_cc and the IP config file itself. Result.Data always returns a copy of
        /// every IP entry, including skipped ones, with its info and success state.
        /// </summary>
        public BaseResult Send(List<Tb_Shopsp> items = null, List<Ts_IpAddress> ips = null, bool flag_group = false, string group_no = "", DataGridView dgv = null)
        {
            var result = new BaseResult();
            List<Ts_IpAddress> ipList = new List<Ts_IpAddress>();
            // The whole pass runs under the static lock, so two sends never talk to scales at the
            // same time, and the 500 ms pauses add up while the lock is held.
            lock (_lock)
            {
                try
                {
                    // With no items passed in, the IP list is loaded from the config file even if
                    // ips were supplied, replacing them.
                    if (items == null || !items.Any())
                    {
                        items = this.DAL.QueryList<Tb_Shopsp>("select * from tb_shopsp_cc").ToList();
                        if (items == null || !items.Any())
                        {
                            Log.Info("没有数据需要下传");
                            return result;
                        }
                        if (!File.Exists(DirUtil.IPConfig))
                        {
                            Log.Info("没有配置IP地址");
                            return result;
                        }
                        ips = JsonConvert.DeserializeObject<List<Ts_IpAddress>>(TextUtil.ReadToFile(DirUtil.IPConfig, null));
                        if (ips == null || !ips.Any())
                        {
                            Log.Info("没有配置IP地址");
                            return result;
                        }
                    }

                    // Covers the case where items were given but no IP list.
                    if (ips == null || !ips.Any())
                    {
                        if (!File.Exists(DirUtil.IPConfig))
                        {
                            Log.Info("没有配置IP地址");
                            return result;
                        }
                        ips = JsonConvert.DeserializeObject<List<Ts_IpAddress>>(TextUtil.ReadToFile(DirUtil.IPConfig, null));
                        if (ips == null || !ips.Any())
                        {
                            Log.Info("没有配置IP地址");
                            return result;
                        }
                    }

                    // DZCZL "2" means incremental sending; an empty value is treated as "1", a
                    // full send.
                    string tempType = BaseUtil.ini.GetValue("PRODUCT", "DZCZL");
                    if (string.IsNullOrEmpty(tempType))
                    {
                        tempType = "1";
                    }
                    bool state = BaseUtil.ini.GetValue("REMEMBER", "CONVERTTOKG") == "1";
                    //重置
                    foreach (var item in items)
                    {
                        // A special price is put back to the retail price when its start is still
                        // in the future or its end has passed. An end that fails to parse becomes
                        // DateTime.MinValue, which counts as passed, while a start that fails to
                        // parse leaves the price as it is.
                        if (item.dj_tj != item.dj_ls)
                        {
                            if (!string.IsNullOrEmpty(item.rq_tj_b))
                            {
                                DateTime now_date = DateTime.Now;
                                DateTime.TryParse(item.rq_tj_b + " " + item.cx_time_b + ":00", out DateTime dateTime);
                                if (dateTime > now_date)
                                {
                                    //特价尚未开始，特价设置为售价
                                    item.dj_tj = item.dj_ls;
                                }
                            }
                            if (!string.IsNullOrEmpty(item.rq_tj_e))
                            {
                                DateTime now_date = DateTime.Now;
                                // The end is read as the given end date and end time plus ":59",
                                // so the special price lasts through the last minute of its
                                // window.
                                DateTime.TryParse(item.rq_tj_e + " " + item.cx_time_e + ":59", out DateTime dateTime);
                                if (dateTime < now_date)
                                {
                                    //特价已结束，特价设置为售价
                                    item.dj_tj = item.dj_ls;
                                }
                            }
                        }
                        // Same weighed-item doubling as in Async, here also applied to the special
                        // and dj_yj prices, before any copy is made.
                        int czzs = 1;
                        if (state && item.flag_czfs == 1)
                        {
                            czzs = 2;  //约定乘以 2
                        }
                        item.dj_hy = (item.dj_hy * czzs).Digit(2);
                        item.dj_ls = (item.dj_ls * czzs).Digit(2);
                        item.dj_cx = (item.dj_cx * czzs).Digit(2);
                        item.dj_tj = (item.dj_tj * czzs).Digit(2);
                        item.dj_yj = (item.dj_yj * czzs).Digit(2);
                    }
                    // Position of the current entry in ips, raised before the check filter so it
                    // matches the grid row even for skipped entries.
                    int index = -1;
                    // These are separate copies of the items. itemClone is copied again for each
                    // scale and narrowed for that scale only.
                    var itemClone = items.Mapper<Tb_Shopsp, Tb_Shopsp>();
                    // The group branch replaces itemsValue with new lists built from items, so
                    // this first copy is only a starting value.
                    List<Tb_Shopsp> itemsValue = items.Mapper<Tb_Shopsp, Tb_Shopsp>();
                    foreach (var item in ips)
                    {
                        try
                        {
                            //返回实体，准备给委托使用
                            var resModel = EntityUtil.Mapper<Ts_IpAddress, Ts_IpAddress>(item);
                            // The copy is added before any check, so every entry appears in the
                            // returned list whether or not it was sent.
                            ipList.Add(resModel);
                            index++;
                            if (!item.check)
                            {
                                continue;
                            }
                            // An entry with an empty address ends the whole send at once, so the
                            // entries after it are not processed.
                            if (string.IsNullOrEmpty(item.ip))
                            {
                                result.Message.Add("地址不能为空".ToLang());
                                return result;
                            }
                            //校验IP地址合法性
                            if (!VerifyUtil.CheckIPValid(item.ip))
                            {
                                string message = "地址不合法".ToLang();
                                dgv?.Invoke(new Action(() =>
                                {
                                    dgv.Rows[index].Cells["info"].Value = message;
                                }));
                                continue;
                            }
                            //校验品牌
                            if (string.IsNullOrEmpty(item.bm_dzc))
                            {
                                string message = "请选择品牌".ToLang();
                                dgv?.Invoke(new Action(() =>
                                {
                                    dgv.Rows[index].Cells["info"].Value = message;
                                }));
                                continue;
                            }

                            //获取品牌对应的委托类
                            var entity = ReflectUtil.Create<IScaleModelBaseBLL>(item.bm_dzc, "ScaleModel", "BLL");
                            if (entity == null)
                            {
                                string message = "未开通此品牌".ToLang();
                                dgv?.Invoke(new Action(() =>
                                {
                                    dgv.Rows[index].Cells["info"].Value = message;
                                }));
                                continue;
                            }
                            // The table passed to the handler holds the entry under "ips", the
                            // hotkey list under "hotkeys", and the filtered products under
                            // "items".
                            Hashtable ht = new Hashtable();
                            ht.Clear();
                            ht.Add("ips", item);
                            var hotkeyItems = this.Tb_Scale_HotkeyBLL.GetList();
                            ht.Add("hotkeys", hotkeyItems);
                            int count = 0;
                            long item_nlast = 0;
                            // In group mode the products for this scale depend on its group code
                            // compared with group_no; outside the DLL product type the choice is
                            // replaced by the group file lookup or by all items.
                            if (flag_group)
                            {
                                //全部组/指定组
                                if (string.IsNullOrEmpty(item.bm_zh))
                                {
                                    //指定组
                                    itemsValue = items.Where(t => t.spzh == group_no).ToList();
                                }
                                else if (!string.IsNullOrEmpty(item.bm_zh) && item.bm_zh == group_no)
                                {
                                    //全部组
                                    itemsValue = items.Where(t => t.spzh == group_no && t.check == true).ToList();
                                }
                                else
                                {
                                    itemsValue = items.Where(t => t.spzh == item.bm_zh).ToList();
                                }
                                if (PUtil.TYPE != Model.Enums.PTYPE.DLL)
                                {
                                    if (!string.IsNullOrEmpty(item.bm_zh))
                                    {
                                        itemsValue = GetGroupList(items, item.bm_zh);
                                    }
                                    else
                                    {
                                        itemsValue = items.ToList();
                                    }
                                }
                                if (!itemsValue.Any())
                                {
                                    string message = "当前组未选择商品".ToLang();
                                    dgv?.Invoke(new Action(() =>
                                    {
                                        dgv.Rows[index].Cells["info"].Value = message;
                                    }));
                                    continue;
                                }
                                // Incremental mode keeps only products changed since this scale's
                                // last recorded send. For example, with the scale at nlast 100 and
                                // products at 90, 120 and 150, only 120 and 150 are sent and 150
                                // is recorded.
                                if (tempType == "2")
                                {
                                    itemsValue = itemsValue.Where(t => t != null && t.nlast > item.nlast).ToList();
                                    if (itemsValue.Count <= 0)
                                    {
                                        string message = "[增量]当前组没有商品数据".ToLang();
                                        dgv?.Invoke(new Action(() =>
                                        {
                                            dgv.Rows[index].Cells["info"].Value = message;
                                        }));
                                        continue;
                                    }
                                }
                                // Every brand except "cy" (checked case-insensitively) gets only
                                // active, undeleted products; "cy" also receives inactive and
                                // deleted ones.
                                if (item.bm_dzc.ToLower() != "cy")
                                {
                                    itemsValue = itemsValue.Where(t => t.flag_state == 1 & t.flag_delete == 0).ToList();
                                }
                                if (itemsValue.Count <= 0)
                                {
                                    string message = "当前组没有商品数据".ToLang();
                                    dgv?.Invoke(new Action(() =>
                                    {
                                        dgv.Rows[index].Cells["info"].Value = message;
                                    }));
                                    continue;
                                }
                                ht.Add("items", itemsValue);
                                count = itemsValue.Count;
                                // The highest nlast among the products sent becomes the scale's
                                // new mark, but only once the send succeeds.
                                item_nlast = itemsValue.Max(t => t.nlast);
                            }
                            else
                            {
                                // Copied again for every scale so that filtering for one scale
                                // cannot shrink the list used by the next.
                                itemClone = items.Mapper<Tb_Shopsp, Tb_Shopsp>();
                                //增量
                                if (tempType == "2")
                                {
                                    itemClone = itemClone.Where(t => t != null && t.nlast > item.nlast).ToList();
                                    if (itemClone.Count <= 0)
                                    {
                                        string message = "[增量]未查询到商品数据".ToLang();
                                        dgv?.Invoke(new Action(() =>
                                        {
                                            dgv.Rows[index].Cells["info"].Value = message;
                                        }));
                                        continue;
                                    }
                                }
                                if (item.bm_dzc.ToLower() != "cy")
                                {
                                    itemClone = itemClone.Where(t => t.flag_state == 1 & t.flag_delete == 0).ToList();
                                }
                                if (itemClone.Count <= 0)
                                {
                                    string message = "未查询到商品数据".ToLang();
                                    dgv?.Invoke(new Action(() =>
                                    {
                                        dgv.Rows[index].Cells["info"].Value = message;
                                    }));
                                    continue;
                                }
                                ht.Add("items", itemClone);
                                count = itemClone.Count;
                                item_nlast = itemClone.Max(t => t.nlast);
                            }
                            // Progress messages from the handler update the entry's info and grid
                            // cell. When the entry is already marked successful, they also save
                            // the new mark. Errors inside the handler are swallowed so they cannot
                            // break the send.
                            entity.MessageChange += (string message) =>
                            {
                                try
                                {
                                    resModel.info = message;
                                    if (resModel.success)
                                    {
                                        resModel.nlast = item_nlast;
                                        UpdateNlast(resModel);
                                    }
                                    dgv?.Invoke(new Action(() =>
                                    {
                                        dgv.Rows[index].Cells["info"].Value = message;
                                    }));
                                }
                                catch
                                {
                                }
                            };
                            Log.Info($"下发秤号:{item.xh} 品牌:{item.mc_dzc} 端口号:{item.port} 组号:{item.bm_zh} 商品数:{count} NLAST:{item_nlast} ");
                            // result is overwritten for each scale, so after the loop it holds the
                            // outcome of the last scale that reached this call.
                            result = entity.Send(ht);
                            resModel.success = result.Success;
                            if (resModel.success)
                            {
                                // The mark is written to the config file only when the send
                                // succeeds, so a failed scale gets the same products again next
                                // time.
                                resModel.nlast = item_nlast;
                                UpdateNlast(resModel);
                            }
                        }
                        catch (Exception e)
                        {
                            // A failure on one scale is shown in its grid row and the loop moves
                            // on to the next scale.
                            string message = "错误".ToLang() + "：" + e.Message;
                            dgv?.Invoke(new Action(() =>
                            {
                                dgv.Rows[index].Cells["info"].Value = message;
                            }));
                            continue;
                        }
                        finally
                        {
                            // Runs after every entry, including skipped entries and the early
                            // return, spacing out scale connections by half a second.
                            Thread.Sleep(500);
                        }
                    }
                }
                catch (Exception e)
                {
                    result.Message.Clear();
                    result.Message.Add(e.Message);
                }
            }
            // Set outside the lock and the try, so it is returned even after an exception or an
            // early return.
            result.Data = ipList;
            return result;
        }
        /// <summary>
        /// Downloads the shop's scale list from the server, rebuilds the local IP config file from
        /// its active entries, and returns the server list in Data.
        /// </summary>
        public BaseResult GetConfig()
        {
            BaseResult result = new BaseResult();
            try
            {
                // Page 0 with size 99999 asks for the whole list in one request; state, mc and id
                // are sent empty.
                Dictionary<string, string> dic = new Dictionary<string, string>
                {
                    { "id_masteruser", id_masteruser },
                    { "id_shop", id_shop },
                    { "page", "0" },
                    { "pageSize", "99999" },
                    { "state", "" },
                    { "mc", "" },
                    { "id", "" }
                };
                // This request is signed with the global sign key rather than an app secret.
                dic.Add("sign", SignUtil.SignRequest(dic, Utility.Global.SignKey));
                result = DoPost(busin_url + ApiUrl.ScaleManagerService_List, dic, true);
                if (result.Success)
                {
                    // The reply is unwrapped twice: Data holds a page object whose own Data holds
                    // the scale list.
                    var model = JsonConvert.DeserializeObject<List<ScaleConfig>>(JsonConvert.DeserializeObject<PageData>(result.Data?.ToString() ?? "").Data?.ToString() ?? "");
                    result.Data = model;
                    List<Ts_IpAddress> ipList = new List<Ts_IpAddress>();
                    foreach (var item in model)
                    {
                        // Only scales with flag_state 1 are turned into entries.
                        if (item.flag_state == 1)
                        {
                            Model.Enums.ScaleModel scaleModel = Model.Enums.ScaleModel.CY;
                            try
                            {
                                // scaleModel starts as CY and is replaced by brand_val cast to the
                                // enum; its name becomes the brand code used to find a handler in
                                // Send.
                                scaleModel = (Model.Enums.ScaleModel)item.brand_val;
                            }
                            catch (Exception)
                            {
                            }
                            List<Ts_IpAddress> oldModels = new List<Ts_IpAddress>();
                            if (File.Exists(DirUtil.IPConfig))
                            {
                                // The current file is read again for each scale so that local
                                // settings can be carried over.
                                oldModels = JsonConvert.DeserializeObject<List<Ts_IpAddress>>(TextUtil.ReadToFile(DirUtil.IPConfig, null));
                            }

                            Ts_IpAddress mode = new Ts_IpAddress
                            {
                                xh = item.rownumber,
                                check = true,
                                bm_zh = "01",
                                mc_zh = "01",
                                bm_dzc = scaleModel.ToString(),
                                mc_dzc = item.mc_brand,
                                bm_type = item.brand_type_val,
                                mc_type = item.brand_type_val,
                                name = item.mc,
                                ip = item.ip_address,
                                port = item.port_val,
                                xcrj = false,
                                info = "",
                                id = item.id,
                            };
                            if (item.flag_state == 1 && item.flag_delete != 1)
                            {
                                // Entries are matched by xh, and a match keeps its local check
                                // flag, group code, group name and xcrj; new scales start checked
                                // in group "01".
                                Ts_IpAddress model2 = oldModels.FirstOrDefault(t => t.xh == mode.xh);
                                if (model2 != null)
                                {
                                    mode.check = model2.check;
                                    mode.bm_zh = model2.bm_zh;
                                    mode.mc_zh = model2.mc_zh;
                                    mode.xcrj = model2.xcrj;
                                }
                                // Deleted scales are left out, so they disappear from the
                                // rewritten file.
                                ipList.Add(mode);
                            }
                        }
                    }
                    // The identity code of the first scale is stored for SetConfig to send back.
                    BaseUtil.ini.SetValue("PRODUCT", "DZCBS", model.FirstOrDefault()?.identity_code);
                    // The file is replaced as a whole, so scales the server no longer returns drop
                    // out of it.
                    TextUtil.WriteToFile(DirUtil.IPConfig, JsonConvert.SerializeObject(ipList), true, null);
                }
                return result;
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add(e.Message);
            }
            return result;
        }
        public BaseResult SetConfig()
        {
            BaseResult result = new BaseResult();
            // Read before the try so that every uploaded scale carries the code saved by the last
            // GetConfig.
            string identity_code = BaseUtil.ini.GetValue("PRODUCT", "DZCBS");
            try
            {
                // Without an IP config file there is nothing to upload and the call fails with a
                // message.
                if (!File.Exists(DirUtil.IPConfig))
                {
                    result.Success = false;
                    result.Message.Add("暂无数据上传");
                    return result;
                }
                List<Ts_IpAddress> models = JsonConvert.DeserializeObject<List<Ts_IpAddress>>(TextUtil.ReadToFile(DirUtil.IPConfig, null));
                List<ScaleConfig> modelList = new List<ScaleConfig>();
                foreach (var item in models)
                {
                    // An unknown brand code makes Enum.Parse throw, which sends the whole call to
                    // the catch with that message, so nothing is uploaded.
                    Model.Enums.ScaleModel e_ScaleModel = (Model.Enums.ScaleModel)Enum.Parse(typeof(Model.Enums.ScaleModel), item.bm_dzc);
                    // Entries without an id get a new GUID and empty ports become "3001"; the time
                    // of the upload becomes rq_create.
                    ScaleConfig model = new ScaleConfig
                    {
                        id = string.IsNullOrEmpty(item.id) ? Guid.NewGuid().ToString() : item.id,
                        mc = item.name,
                        brand_val = (int)e_ScaleModel,
                        brand_type_val = item.bm_type,
                        ip_address = item.ip,
                        identity_code = identity_code,
                        port_val = string.IsNullOrEmpty(item.port) ? "3001" : item.port,
                        id_masteruser = id_masteruser,
                        id_shop = id_shop,
                        plu_val = 1,
                        rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
                    };
                    modelList.Add(model);
                }
                var json = JsonConvert.SerializeObject(modelList);
                Dictionary<string, string> dic = new Dictionary<string, string>
                {
                    { "id_masteruser", id_masteruser },
                    { "id_shop", id_shop },
                    { "id_user", id_user },
                    { "json_param", json }
                };
                dic.Add("sign", SignUtil.SignRequest(dic, Utility.Global.SignKey));
                // The whole list goes in one signed request under json_param.
                result = DoPost(busin_url + ApiUrl.ScaleManagerService_AddOrEdit, dic, true);
                if (result.Success)
                {
                    // On success the local file is rebuilt from the server, so ids assigned there
                    // are written back; the refresh result is not checked.
                    GetConfig();
                }
                return result;
            }
            catch (Exception e)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add(e.Message);
            }
            return result;

        }
        /// <summary>
        /// Clears upload records in one transaction. With temp false it first deletes the source
        /// rows that were already sent, then empties the marker table; with temp true only the
        /// marker table is emptied.
        /// </summary>
        public BaseResult DeleteAsyncData(bool temp = false)
        {
            BaseResult result = new BaseResult();
            try
            {

                this.DAL.ExecTransaction((conn, tran) =>
                {
                    // Must run before the marker table is emptied, because it finds sent rows
                    // through that table.
                    if (!temp) conn.Execute("delete from tb_shopsp_esl where exists (select 1 from tb_shopsp_esl_tmp c where c.id=tb_shopsp_esl.id)", tran);
                    conn.Execute("delete from tb_shopsp_esl_tmp", tran);
                }, IsolationLevel.ReadCommitted);
                result.Success = true;
                result.Message.Clear();
                result.Message.Add("删除同步价签完成数据成功");
            }
            catch (Exception)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("删除同步价签完成数据失败");
            }
            return result;
        }
        /// <summary>
        /// Returns the products of a group in the order of the items_cc.json file, using the
        /// matching objects from items; products found only in items are dropped.
        /// </summary>
        List<Tb_Shopsp> GetGroupList(List<Tb_Shopsp> items, string group = "")
        {
            //获取指定组
            List<Tb_Shopsp> items2 = new List<Tb_Shopsp>();
            try
            {
                // A missing group file gives an empty list, which in Send leads to the "no
                // products selected" message for that scale.
                string file_path = DirUtil.ItemsDir + "items_cc.json";
                if (!File.Exists(file_path))
                {
                    return items2;
                }
                //反序列化
                List<Tb_Shopsp> items_temp = JsonConvert.DeserializeObject<List<Tb_Shopsp>>(TextUtil.ReadToFile(file_path, null));
                foreach (Tb_Shopsp item in items_temp)
                {
                    // Products with no group in the file count as group "01".
                    if (string.IsNullOrEmpty(item.spzh))
                    {
                        item.spzh = "01";
                    }
                }
                // An empty group keeps every product in the file.
                if (!string.IsNullOrEmpty(group))
                {
                    //非通讯组
                    items_temp = items_temp.Where(t => t.spzh == group).ToList();
                }
                foreach (Tb_Shopsp item in items_temp)
                {
                    // Matching is by barcode, and when items holds the barcode more than once the
                    // first one wins.
                    Tb_Shopsp first = items.FirstOrDefault((t) => t.barcode == item.barcode);
                    if (first != null)
                    {
                        items2.Add(first);
                    }
                }
            }
            catch (Exception)
            {
            }
            // An exception in the try leaves whatever was collected up to that point.
            if (items2 == null)
            {
                items2 = new List<Tb_Shopsp>();
            }
            return items2;
        }
        /// <summary>
        /// Writes a scale's new mark into the IP config file for every entry with the same IP
        /// address, so entries that share an address move together.
        /// </summary>
        void UpdateNlast(Ts_IpAddress model)
        {
            if (!File.Exists(DirUtil.IPConfig))
            {
                return;
            }
            // Re-read on each call so the file on disk stays the source of truth; a missing or
            // empty file means nothing is written.
            List<Ts_IpAddress> models = JsonConvert.DeserializeObject<List<Ts_IpAddress>>(TextUtil.ReadToFile(DirUtil.IPConfig, null));
            if (models == null || !models.Any())
            {
                return;
            }
            foreach (var item in models)
            {
                if (item.ip == model.ip)
                {
                    item.nlast = model.nlast;
                }
            }
            // The whole file is rewritten with the updated list.
            TextUtil.WriteToFile(DirUtil.IPConfig, JsonConvert.SerializeObject(models), true, null);
        }

        /// <summary>
        /// 检查未上传或传输失败的数据
        /// 1.生效的促销商品
        /// </summary>
        public void CheckNotUpload()
        {
            try
            {
                Hashtable ht = new Hashtable();
                //检查是否有生效的促销商品
                DateTime now_time = DateTime.Now;
                // Reads the pending promotion rows, then keeps only those whose start has been
                // reached.
                var itemList = this.DAL.QueryList<Tb_Upload_Sptj>((object)null);
                if (itemList != null && itemList.Any())
                {
                    // A start that cannot be converted throws and ends the whole check through the
                    // catch, leaving every pending row for the next call.
                    itemList = itemList.Where(t => t.rq_tj_b != null && Convert.ToDateTime(t.rq_tj_b) <= now_time);
                    // Evaluated lazily over the filtered rows, so the delete below removes exactly
                    // the ids that were queued.
                    var idList = itemList.Select(t => t.id_sp);
                    ht.Clear();
                    ht.Add("id_sp", SCBuild.In(itemList.Select(t => t.id_sp)));
                    var items = this.DAL.QueryList<Tb_Shopsp>(ht).ToList();
                    foreach (var item in items)
                    {
                        // The special price comes from dj_tj_column, with null giving 0.
                        item.dj_tj = item.dj_tj_column ?? 0;
                        Log.Info($"查询到已生效的促销商品待上传：{item.mc}、{item.rq_tj_b}-{item.rq_tj_e}、{item.dj_tj}");
                    }
                    // Queued before the delete, so if queueing throws, the pending rows stay and
                    // are tried again on the next call.
                    this.Tb_ShopspBLL.AddESL(items);
                    this.DAL.ExecTransaction((conn, tran) =>
                    {
                        // Removes the handled ids so a promotion is queued only once.
                        Dapper.SqlMapper.Execute(conn, "delete from tb_upload_sptj where id_sp in @ids", new { ids = idList.ToList() }, tran);
                    }, IsolationLevel.ReadCommitted);
                }
            }
            catch (Exception e)
            {
                // Errors are only logged, so Async goes on with the upload even when this check
                // fails.
                Log.Info($"检查促销生效的商品异常=>{e.Message}");
            }
        }
        /// <summary>
        /// 保存配置
        /// </summary>
        public BaseResult SaveConfig()
        {
            // Same first two steps as the signed upload: get the credentials, then sync the shop
            // so ESLSHOP is refreshed.
            BaseResult result = Check();
            if (!result.Success || result.Data == null)
            {
                return result;
            }
            var obj = result.Data as AppIdModel;
            if (obj == null)
            {
                return result;
            }
            // The shop result is returned as it is, whether or not it succeeded.
            result = CheckShop(obj);
            if (!result.Success)
            {
                return result;
            }
            return result;
        }
    }
}
