/*
 * Keeps a local table of language packs in step with a remote language service, and forwards pack
 * edits to that service. getlist may return the local rows at once. Otherwise it seeds a default
 * row with id "1" if needed, pulls system packs from the service and stores them. For each pulled
 * pack it also writes the pack's items to an Excel file on a background task. The save, delete and
 * rename methods post to the service first and change the local table only when the service
 * reports Done. Every request carries id_masteruser and id_shop.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DAL;
using MiniExcelLibs;
using Model;
using static Model.Enums;
using Utility;

namespace BLL
{
    public class LangPacketBLL : BaseBLL
    {
        /// <summary>
        /// Single data-access object built from dbType; every local read and write in this class
        /// goes through it.
        /// </summary>
        private readonly Ts_LangpackDAL DAL = new Ts_LangpackDAL(dbType);

        /// <summary>
        /// With init true, the current language empty or "1", and at least one local row, this
        /// returns the local rows without contacting the service. With init false it always syncs.
        /// Any exception is logged and turns into an empty list.
        /// </summary>
        public List<Model.Ts_Langpack> getlist(bool init = true)
        {
            try
            {
                if (init)
                {
                    if (string.IsNullOrEmpty(LangUtil.Lang) || LangUtil.Lang == "1")
                    {
                        var list = this.DAL.GetList();
                        if (list.Count > 0)
                        {
                            return list;
                        }
                    }
                }
                //如果基础语言为空，则自动添加本地记录
                if (DAL.Get(new { id = "1" }) == null)
                {
                    // Seeds the default pack: flag_type is EnumLangType.默认, it is active
                    // (flag_state 1), not deleted, and the edit fields are empty strings.
                    Ts_Langpack langpack = new Ts_Langpack();
                    langpack.id = "1";
                    langpack.language = "中文(简体)";
                    langpack.name = "中文";
                    langpack.flag_type = (int)EnumLangType.默认;
                    langpack.flag_state = 1;
                    langpack.flag_delete = 0;
                    langpack.id_create = id_user;
                    langpack.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                    langpack.id_edit = "";
                    langpack.rq_edit = "";
                    DAL.Add(langpack);
                }

                Hashtable ht = new Hashtable();
                // LangGetSystemList sends the highest nlast found locally by GetMaxNlast along
                // with the shop identifiers.
                var getresult = LangGetSystemList(ht);
                if (getresult.Success && getresult.Data != null)
                {
                    // Data is turned back into its string form and parsed as a JSON array of
                    // packs. If it parses to null, the foreach throws and the outer catch returns
                    // an empty list.
                    string remark = getresult.Data.ToString();
                    var temp = JsonConvert.DeserializeObject<List<Model.Ts_Langpack>>(remark);
                    foreach (var item in temp)
                    {
                        this.DAL.Add(item);

                        // The task is not awaited, so getlist can return before the files exist.
                        // Exceptions inside the task are not seen by the outer catch. Each
                        // iteration captures its own item, so each task uses that item's id and
                        // flag_type.
                        Task.Factory.StartNew(() =>
               {
                   // Target is BaseDirectory\Files\<id>.xlsx; for id "1" that gives
                   // ...\Files\1.xlsx. The download happens only when that file is missing.
                   string path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Files") + @"\" + item.id + ".xlsx";
                   if (!File.Exists(path))
                   {
                       Hashtable ht2 = new Hashtable();
                       ht2.Add("id", item.id);
                       ht2.Add("flag_type", item.flag_type);
                       var result = this.LangGet(ht2);
                       if (result.Success)
                       {
                           // The zipped LangGet response holds a LangpackService_1 whose langItem
                           // is mapped to Lang rows. MiniExcel writes them to Sheet1 with a header
                           // row, picks the format from the .xlsx extension and overwrites an
                           // existing file.
                           var langService = JsonConvert.DeserializeObject<LangpackService_1>(result.Data.ToString());
                           var arr = ReflectUtil.GetData<Lang>(langService.langItem);
                           MiniExcel.SaveAs(path, arr, true, "Sheet1", ExcelType.UNKNOWN, null, true);
                       }
                   }
               });

                    }
                }

                // Re-reads the whole local table, so the pulled packs are included in the result.
                return this.DAL.GetList();
            }
            catch (Exception ex)
            {
                // Only the message is logged; callers cannot tell a failure from an empty table.
                Log.Info(ex.Message);
                return new List<Ts_Langpack>();
            }
        }

        public int Add(Model.Ts_Langpack model)
        {
            return  this.DAL.Add(model);
        }
        public bool Update(Model.Ts_Langpack model)
        {
            return this.DAL.Update(model);
        }
        public bool delete(Model.Ts_Langpack model)
        {
            return this.DAL.delete(model);
        }

        /// <summary>
        /// 分页获取数据
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Model.BaseResult LangGetPageList(Hashtable ht)
        {
            var result = new Model.BaseResult() { Success = true };

            // ht must hold flag_type and keyword, or ToString on the missing value throws. The
            // request asks for page 1 with 100 rows.
            Dictionary<string, string> param = new Dictionary<string, string>() {
               {"id_masteruser",id_masteruser},
                   { "id_shop",id_shop},
                    { "flag_type",ht["flag_type"].ToString() },
                   { "keyword", ht["keyword"].ToString() },
                  { "page","1" },
                 {"pageSize","100" },
            };
            Model.ServiceResult serviceresult2 = null;
            // A null response is replaced with a Fail result carrying "请求失败", so the steps below
            // still produce a BaseResult.
            serviceresult2 = WebPost<Model.ServiceResult>(ApiUrl.LangGetPageList, param, true, 30000, true, null, null);
            if (serviceresult2 == null)
            {
                serviceresult2 = new Model.ServiceResult() { State = ServiceState.Fail, Message = "请求失败" };
            }

            // Success is true only for ServiceState.Done. The service message is added in either
            // case, and Data is passed on unparsed.
            result.Success = serviceresult2.State == ServiceState.Done ? true : false;
            result.Message.Add(serviceresult2.Message);
            result.Data = serviceresult2.Data;
            return result;
        }

        /// <summary>
        /// 获取系统的语言包
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public Model.BaseResult LangGetSystemList(Hashtable ht)
        {
            var result = new Model.BaseResult() { Success = true };
            // The ht argument is not read; the request depends only on the local nlast and the
            // shop identifiers.
            long nlast = DAL.GetMaxNlast();
            Dictionary<string, string> param = new Dictionary<string, string>() {
               {"id_masteruser",id_masteruser},
                   { "id_shop",id_shop},
                    { "nlast", nlast.ToString() },
            };
            Model.ServiceResult serviceresult2 = null;
            serviceresult2 = WebPost<Model.ServiceResult>(ApiUrl.LangGetSystemList, param, true, 30000, true, null, null);
            if (serviceresult2 == null)
            {
                serviceresult2 = new Model.ServiceResult() { State = ServiceState.Fail, Message = "请求失败" };
            }

            result.Success = serviceresult2.State == ServiceState.Done ? true : false;
            result.Message.Add(serviceresult2.Message);
            result.Data = serviceresult2.Data;
            return result;
        }

        public Model.BaseResult LangGet(Hashtable ht)
        {
            var result = new Model.BaseResult() { Success = true };
            Dictionary<string, string> param = new Dictionary<string, string>() {
               {"id_masteruser",id_masteruser},
                   { "id_shop",id_shop},
                   { "id", ht["id"].ToString() },
                    { "flag_type", ht["flag_type"].ToString() },
            };
            // Uses WebPost_Zip, and its Data feeds the LangpackService_1 parsing in getlist.
            var serviceresult = WebPost_Zip<Model.ServiceResult>(ApiUrl.LangGetV2, param, true, 30000, true);

            result.Success = serviceresult.State == ServiceState.Done ? true : false;
            result.Message.Add(serviceresult.Message);
            result.Data = serviceresult.Data;
            return result;
        }

        public Model.BaseResult LangSave(Hashtable ht)
        {
            var result = new Model.BaseResult() { Success = true };

            string id = "";

            // ht must hold name, flag_state and data. id is optional and is sent as an empty
            // string when absent.
            string name = ht["name"].ToString();
            string flag_state = ht["flag_state"].ToString();
            if (ht.ContainsKey("id"))
            {
                id = ht["id"].ToString();
            }
            // data must be a List<Lang>; any other type gives null here, and Count() then throws.
            List<Lang> list = ht["data"] as List<Lang>;

            string content = string.Empty;
            // An empty list sends empty content. Otherwise the items are JSON-serialized and
            // gzip-compressed into one string.
            if (list.Count() > 0)
            {
                content = ZipUtil.GZipCompressString(JsonConvert.SerializeObject(list));
            }
            // The same name value fills both the language and name fields.
            Dictionary<string, string> param = new Dictionary<string, string>() {
               {"id_masteruser",id_masteruser},
                   { "id_shop",id_shop},
                   { "id",id},
                   { "language",name},
                   { "id_user",id_user},
                   { "name",name},
                   { "data",content},
                   { "flag_state",flag_state},
            };
            var serviceresult = WebPost<Model.ServiceResult>(ApiUrl.LangSave, param, true, 30000, true, null, null);
            if (serviceresult == null)
            {
                serviceresult = new Model.ServiceResult() { State = ServiceState.Fail, Message = "请求失败" };
            }

            result.Success = serviceresult.State == ServiceState.Done ? true : false;
            result.Message.Add(serviceresult.Message);
            result.Data = serviceresult.Data;
            // On success the response Data must be JSON with an ID field, and result.Data is
            // replaced by that ID. The local row's flag_state comes from the list size, not from
            // ht: three items give 1, zero items give 0.
            if (result.Success)
            {
                var defall = new { ID = "", language = "" };
                var result1 = JsonConvert.DeserializeAnonymousType(serviceresult.Data.ToString(), defall);
                result.Data = result1.ID;
                Model.Ts_Langpack langpack = new Model.Ts_Langpack();
                langpack.id = result1.ID;
                // Locally saved packs are stored with language "Custom" and EnumLangType.自定义,
                // whatever name was posted.
                langpack.language = "Custom";
                langpack.name = name;
                langpack.flag_type = (int)EnumLangType.自定义;
                langpack.flag_state = list.Count() > 0 ? 1 : 0;
                langpack.flag_delete = 0;
                langpack.id_create = id_user;
                langpack.rq_create = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                langpack.id_edit = "";
                langpack.rq_edit = "";
                this.DAL.Add(langpack);
            }
            return result;
        }

        public Model.BaseResult LangDel(Hashtable ht)
        {
            var result = new Model.BaseResult() { Success = true };
            // ht["data"] must be a Ts_Langpack; its id identifies the pack on the service. The
            // local row is deleted only after Done.
            Model.Ts_Langpack obj = ht["data"] as Model.Ts_Langpack;
            Dictionary<string, string> param = new Dictionary<string, string>() {
               {"id_masteruser",id_masteruser},
                   { "id_shop",id_shop},
                   {"id",obj.id},
                   {"id_user",id_user},
            };
            var serviceresult = WebPost<Model.ServiceResult>(ApiUrl.LangDel, param, true, 30000, true, null, null);
            if (serviceresult == null)
            {
                serviceresult = new Model.ServiceResult() { State = ServiceState.Fail, Message = "请求失败" };
            }

            result.Success = serviceresult.State == ServiceState.Done ? true : false;
            result.Message.Add(serviceresult.Message);
            result.Data = serviceresult.Data;
            if (result.Success)
            {
                this.delete(obj);
            }

            return result;
        }
        public Model.BaseResult LangModifyName(Hashtable ht)
        {
            var result = new Model.BaseResult() { Success = true };
            // Sends obj.name as the new name. When the service reports Done, obj is passed to Add
            // and not to Update.
            Model.Ts_Langpack obj = ht["data"] as Model.Ts_Langpack;
            Dictionary<string, string> param = new Dictionary<string, string>() {
               {"id_masteruser",id_masteruser},
                   { "id_shop",id_shop},
                   {"id",obj.id},
                   {"id_user",id_user},
                   {"name",obj.name},
            };
            var serviceresult = WebPost<Model.ServiceResult>(ApiUrl.LangModifyName, param, true, 30000, true, null, null);
            if (serviceresult == null)
            {
                serviceresult = new Model.ServiceResult() { State = ServiceState.Fail, Message = "请求失败" };
            }

            result.Success = serviceresult.State == ServiceState.Done ? true : false;
            result.Message.Add(serviceresult.Message);
            result.Data = serviceresult.Data;
            if (result.Success)
            {
                this.Add(obj);
            }
            return result;
        }

        public Model.BaseResult LangGetListDataByIds(Hashtable ht)
        {
            var result = new Model.BaseResult() { Success = true };
            // ids is always sent as an empty string; only flag_type is taken from ht.
            Dictionary<string, string> param = new Dictionary<string, string>() {
               {"id_masteruser",id_masteruser},
                   { "id_shop",id_shop},
                 {"ids",""},
                   { "flag_type", ht["flag_type"].ToString() },
            };
            var serviceresult = WebPost<Model.ServiceResult>(ApiUrl.LangGetListDataByIds, param, true, 30000, true, null, null);

            result.Success = serviceresult.State == ServiceState.Done ? true : false;
            result.Message.Add(serviceresult.Message);
            result.Data = serviceresult.Data;
            return result;
        }

        /// <summary>
        /// parm is handed straight to DAL.Get, in the same way getlist looks up new { id = "1" }.
        /// </summary>
        public Ts_Langpack getlocallang(object parm)
        {
            return this.DAL.Get(parm);
        }
    }
}
