/*
 * Reads tb_gys records from the local database through DAL and sends every change to the remote
 * service first. Add, Edit and Delete post through DoPostForWsc and touch the local table only
 * when the service reports success, so a failed post leaves local data unchanged. Each method
 * reports exceptions as a failed BaseResult carrying the message instead of throwing. DownLoadItem
 * hands a download of the whole table to ServiceBLL on a background task.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using JalriMex.ERP.IDAL;
using System.Collections;

namespace JalriMex.ERP.BLL
{
    public class Tb_GysBLL : BaseBLL, ITb_GysBLL
    {
        public IDataSyncBLL ServiceBLL { get; set; }
        public BaseResult GetList(Hashtable ht)
        {
            BaseResult br = new BaseResult();
            try
            {
                IEnumerable<Tb_Gys> item = DAL.QueryList<Tb_Gys>(ht);
                // Non-master users (Id_user differs from Id_masteruser) see only rows whose
                // id_shop is "0". The master user sees every row the query returns.
                if (Id_masteruser != Id_user)
                {
                    item = (from t in item
                            where t.id_shop == "0"
                            select t).ToList();
                }
                br.Success = true;
                br.Data = item;
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("Exception=>" + ex.Message);
            }
            return br;
        }
        public BaseResult GetItem(string id)
        {
            BaseResult br = new BaseResult();
            try
            {
                // Soft-deleted rows are excluded. A deleted id therefore gives Success with null
                // Data, the same as an unknown id.
                string sql = "select * from tb_gys where flag_delete = 0 and id = @id;";
                IEnumerable<TbGysDto> itemList = DAL.QueryList<TbGysDto>(sql, new { id });
                br.Success = true;
                br.Data = itemList.ToList().FirstOrDefault();
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("Exception=>" + ex.Message);
            }
            return br;
        }
        public BaseResult Add(TbGysDto model)
        {
            BaseResult br = new BaseResult
            {
                Success = true
            };
            try
            {
                string url = ApiUrl.MircoGysService_AddGys;
                // id_shop is taken from the record, while id_shop_master is the session shop. The
                // session user ids are sent alongside the form fields.
                Dictionary<string, string> parameters = new Dictionary<string, string>
                {
                    { "id_gysfl", model.id_gysfl },
                    { "bm", model.bm },
                    { "mc", model.mc },
                    { "zjm", model.zjm },
                    { "flag_state", model.flag_state.ToString() },
                    { "lxr", model.lxr },
                    { "tel", model.tel },
                    { "companytel", model.companytel },
                    { "email", model.email },
                    { "zipcode", model.zipcode },
                    { "address", model.address },
                    { "bz", model.bz },
                    { "id", model.id },
                    { "id_user", Id_user},
                    { "id_masteruser", Id_masteruser},
                    { "id_shop", model.id_shop},
                    { "id_shop_master", Id_shop},
                 };
                br = DoPostForWsc(url, parameters);
                if (br.Success)
                {
                    //上传成功后将数据保存到本地
                    DAL.Insert<TbGysDto>(JsonConvert.DeserializeObject<TbGysDto>(br.Data.ToString()));
                }
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("Exception=>" + ex.Message);
            }
            return br;
        }
        public BaseResult Edit(TbGysDto model)
        {
           
            BaseResult br = new BaseResult
            {
                Success = true
            };
            try
            {
                string url = ApiUrl.MircoGysService_EditGys;
                Dictionary<string, string> parameters = new Dictionary<string, string>
                {
                    { "id_gysfl", model.id_gysfl },
                    { "bm", model.bm },
                    { "mc", model.mc },
                    { "zjm", model.zjm },
                    { "flag_state", model.flag_state.ToString() },
                    { "lxr", model.lxr },
                    { "tel", model.tel },
                    { "companytel", model.companytel },
                    { "email", model.email },
                    { "zipcode", model.zipcode },
                    { "address", model.address },
                    { "bz", model.bz },
                    { "id", model.id },
                    { "id_user", Id_user},
                    { "id_masteruser", Id_masteruser},
                    { "id_shop", model.id_shop},
                    { "id_shop_master", Id_shop},
                 };
                br = DoPostForWsc(url, parameters);
                if (br.Success)
                {
                    //上传成功后将数据保存到本地
                    DAL.Update<TbGysDto>(model);
                }
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("Exception=>" + ex.Message);
            }
            return br;
        }
        public BaseResult Delete(TbGysDto model)
        {
            BaseResult br = new BaseResult
            {
                Success = true
            };
            try
            {
                string url = ApiUrl.MircoGysService_DelGys;
                Dictionary<string, string> parameters = new Dictionary<string, string>
                {
                    { "id", model.id },
                    { "id_user", Id_user},
                    { "id_shop_master", Id_shop}
                };
                
                br = DoPostForWsc(url, parameters);
                if (br.Success)
                {
                    // Deletion is soft: the row remains with flag_delete set to 1, and GetItem
                    // then filters it out.
                    DAL.Execute("update tb_gys set flag_delete =1 where id = @id", new { id = model.id });
                }
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("Exception=>" + ex.Message);
            }
            return br;
        }

        public BaseResult GetFlList(Hashtable param)
        {
            BaseResult br = new BaseResult { Success = true };
            try
            {
                string url = ApiUrl.MircoGysService_GetGysflListData;
                // Always requests id "0" and sends the session shop as both id_shop and
                // id_shop_master. The service reply is returned unchanged.
                Dictionary<string, string> parameters = new Dictionary<string, string>
                 {
                      { "id", "0" },
                      { "id_user", Id_user },
                      { "id_masteruser", Id_masteruser },
                      { "id_shop", Id_shop },
                      { "id_shop_master", Id_shop }
                 };
                br = DoPostForWsc(url, parameters);
                return br;
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("Exception=>" + ex.Message);
            }
            return br;
        }

        public BaseResult DownLoadItem()
        {
       
            var br = new BaseResult();
            try
            {
                // Success true only means the download was started. The task assigns its own
                // result to br, possibly after this method has returned, and an exception inside
                // the task does not reach this catch.
                System.Threading.Tasks.Task.Run(() =>
                {
                    br = ServiceBLL.Get(null, null, "tb_gys");
                });
                br.Success = true;
            }
            catch (Exception ex)
            {
                br.Success = false;
                br.Message.Clear();
                br.Message.Add("Exception=>" + ex.Message);
            }
            return br;
        }
    }
}
