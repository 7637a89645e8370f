/*
 * Manages keyboard shortcuts. Ts_key rows are read and saved locally through Ts_KeyDAL, and
 * shortcut and product-shortcut lists are synced with a web service. GetCustomList rewrites stored
 * key names into a different spelling. Before uploading, AddShortkeys copies id into id_key, and
 * GetShortkeys copies id_key back into id after download, so the two ids line up across both
 * sides. Every remote call sends id_masteruser, id_shop and LogonModel.user.id, and each wraps the
 * ServiceResult into a BaseResult with Success set only for ServiceState.Done.
 */
using System;
using System.Collections.Generic;
using DAL;
using Model;
using Utility;

namespace BLL
{
    public class Ts_KeyBLL : BaseBLL
    {
        private readonly Ts_KeyDAL DAL = new Ts_KeyDAL(dbType);

        public List<Ts_Key> Get()
        {
            return DAL.Get();
        }

        public int Save(Ts_Key model)
        {
            return DAL.SaveByfuncname(model);
        }

        /// <summary>
        /// 获取ts_key中自定义的快捷键
        /// </summary>
        public List<Ts_Key> GetCustomList()
        {
            var keys = DAL.Get();
            // The rewritten names exist only on the returned objects; nothing is written back to
            // the database.
            foreach (var key in keys)
            {
                // These are plain substring replacements applied in order, so "Ctrl+UpArrow"
                // becomes "Control+Up". A null key_name would throw here.
                key.key_name = key.key_name.Replace("Ctrl", "Control");
                key.key_name = key.key_name.Replace("UpArrow", "Up");
                key.key_name = key.key_name.Replace("DownArrow", "Down");
                key.key_name = key.key_name.Replace("LeftArrow", "Left");
                key.key_name = key.key_name.Replace("RightArrow", "Right");
            }

            return keys;
        }

        public BaseResult AddShortkeys(List<Ts_Key> keys)
        {
            var result = new BaseResult() { Success = true };
            foreach (var item in keys)
            {
                // This mutates the caller's objects before they are serialized.
                item.id_key = item.id;
            }
            var param = new Dictionary<string, string>
            {
                {"id_masteruser", id_masteruser},
                {"id_shop", id_shop},
                {"id_user", LogonModel.user.id},
                {"flag_source", "1"},
                {"json_param", JsonConvert.SerializeObject(keys)},
            };
            // There is no try/catch here, unlike GetShortkeys. Exceptions from WebPost propagate,
            // and a null rt throws on the next line.
            ServiceResult rt = WebPost<ServiceResult>(ApiUrl.AddShortkeys, param);
            // Message, Data and Level are copied from the service result no matter what the state
            // is.
            result.Success = rt.State == ServiceState.Done;
            result.Message.Add(rt.Message);
            result.Data = rt.Data;
            result.Level = rt.Level;
            if (result.Success)
            {
                result.Success = true;
            }
            return result;
        }


        public BaseResult GetShortkeys()
        {
            var result = new BaseResult() { Success = true };
            try
            {
                var param = new Dictionary<string, string>
            {
                {"id_masteruser", id_masteruser},
                {"id_shop", id_shop},
                {"flag_source", "1"},
                {"id_user", LogonModel.user.id},
            };
                ServiceResult rt = WebPost<ServiceResult>(ApiUrl.GetShortkeys, param);
                result.Success = rt.State == ServiceState.Done;
                result.Message.Add(rt.Message);
                result.Data = rt.Data;
                result.Level = rt.Level;
                // Data is parsed only on success with non-empty text; otherwise it keeps the raw
                // rt.Data.
                if (result.Success && result.Data != null && result.Data.ToString() != "")
                {
                    result.Success = true;
                    List<Ts_Key> obj = JsonConvert.DeserializeObject<List<Ts_Key>>(result.Data.ToString());
                    foreach (var item in obj)
                    {
                        // This reverses the id-to-id_key copy done in AddShortkeys.
                        item.id = item.id_key;
                    }
                    result.Data = obj;
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                // Any failure, including bad JSON, sets Success false and only logs the message.
                // Data may still hold the raw value assigned above.
                Log.Info(ex.Message);
            }
            return result;
        }
        public List<Ts_Sp_Key_Query> get_Ts_Sp_Key() {
            return this.DAL.GetTs_Sp_Key();
        }

        public Boolean Delete(string param) {
            return this.DAL.Deletets_sp_key(param);
        }

        /// <summary>
        /// 保存
        /// </summary>
        public int Savets_sp_key(List<Ts_Sp_Key> list)
        {
            return this.DAL.Savets_sp_key(list);
        }

        public BaseResult SaveSpShortKeyList(List<SpShortKey> keys)
        {
            var result = new BaseResult() { Success = true };
            var param = new Dictionary<string, string>
            {
                {"id_masteruser", id_masteruser},
                {"id_shop", id_shop},
                {"id_user", LogonModel.user.id},
                {"json_param", JsonConvert.SerializeObject(keys)},
            };
            // Keys are serialized as given; unlike AddShortkeys, no id mapping is applied.
            ServiceResult rt = WebPost<ServiceResult>(ApiUrl.SaveSpShortKeyList, param);
            result.Success = rt.State == ServiceState.Done;
            result.Message.Add(rt.Message);
            result.Data = rt.Data;
            result.Level = rt.Level;
            if (result.Success)
            {
                result.Success = true;
            }
            return result;
        }

        public BaseResult GetSpShortKeyList()
        {
            var result = new BaseResult() { Success = true };
            try
            {
                var param = new Dictionary<string, string>
            {
                {"id_masteruser", id_masteruser},
                {"id_shop", id_shop},
                {"flag_source", "1"},
                {"id_user", LogonModel.user.id},
            };
                ServiceResult rt = WebPost<ServiceResult>(ApiUrl.GetSpShortKeyList, param);
                result.Success = rt.State == ServiceState.Done;
                result.Message.Add(rt.Message);
                result.Data = rt.Data;
                result.Level = rt.Level;
                // On success with non-empty text, Data is replaced by the parsed List<SpShortKey>;
                // otherwise it keeps the raw service value.
                if (result.Success && result.Data != null && result.Data.ToString() != "")
                {
                    result.Success = true;
                    List<SpShortKey> obj = JsonConvert.DeserializeObject<List<SpShortKey>>(result.Data.ToString());
                    result.Data = obj;
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                Log.Info(ex.Message);
            }
            return result;
        }

    }
}
