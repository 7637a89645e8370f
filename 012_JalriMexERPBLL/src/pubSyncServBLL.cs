/*
 * Provides single-record reads through DAL, parameter values with a shop-then-default fallback, a
 * purchase bill number request, and print template listing and download. The DAL reads stay local,
 * while CreateCgDH, GetPrintTemplate and DownPaintTemplate reach remote services using the
 * session's Id_masteruser, Id_shop and Ticket.
 */
using JalriMex.ERP.IBLL;
using JalriMex.ERP.Model;
using JalriMex.ERP.Utility;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace JalriMex.ERP.BLL
{
    public class pubSyncServBLL : BaseBLL, IpubSyncServBLL
    {
        /// <summary>
        /// Filters QueryList by id alone and returns the first match, or default(T), which is null
        /// for reference types, when nothing matches.
        /// </summary>
        public T GetMcById<T>(string id)
        {
            Hashtable ht = new Hashtable { { "id", id } };
            List<T> items = DAL.QueryList<T>(ht).ToList();
            if (items != null && items.Count > 0) return items.FirstOrDefault();
            else return default(T);
        }

        public string GetNameById(string id, string name, string tablename)
        {
            // A null, empty or whitespace-only id returns "" without touching the database.
            if (string.IsNullOrEmpty(id) || id.Trim().ToString().Length == 0)
            {
                return "";
            }
            // name and tablename are concatenated into the SQL text and only id is bound as @id,
            // so callers pass a column name and a table name here.
            string _sql = string.Format("select " + name + " from " + tablename + " where id=@id ");
            // The query runs once to test for null and again to read the value, which is then
            // trimmed.
            if (DAL.Get(_sql, new { id = id }).IsNotNull())
            {
                return DAL.Get(_sql, new { id = id }).ToString().Trim();
            }
            else
            {
                return "";
            }
        }

        public string GetParmValue(string parmcode)
        {
            return DAL.GetItem<Ts_Parm>(new
            {
                parmcode = parmcode
            })?.parmvalue;
        }

        public string GetParmShopValue(string parmcode)
        {
            // The current shop's row is tried first; if there is none, the row with id_shop "0" is
            // used, and null comes back when neither exists.
            Ts_ParmShop parm = DAL.GetItem<Ts_ParmShop>(new
            {
                parmcode = parmcode,
                id_shop = Id_shop
            });
            if (parm == null)
            {
                var id_shop = "0";
                parm = DAL.GetItem<Ts_ParmShop>(new
                {
                    parmcode = parmcode,
                    id_shop = id_shop
                });
            }
            return parm?.parmvalue;
        }

        public BaseResult CreateCgDH()
        {
            BaseResult result = new BaseResult();

            try
            {
                var postdata = new Dictionary<string, string>
                {
                    {"id_masteruser",Id_masteruser },{"id_user", Id_user},{"id_shop", Id_shop}
                };

                // Same request and result handling as Td_CgBLL.CreateDH, against the
                // MircoJhService URL.
                result = DoPostForWsc(ApiUrl.MircoJhService_CreateDH, postdata, true);
                if (result.Success && !string.IsNullOrEmpty(result.Data.ToString()))
                {
                    return result;
                }
                else
                {
                    result.Message.Clear();
                    result.Message.Add("提交失败");
                }
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.Message.Clear();
                result.Message.Add("Exception=>" + ex.Message);
            }
            return result;
        }
        public BaseResult GetPrintTemplate(int flag_style)
        {
            string url = Busin_url + "/PrintTemplateService/List";

            var postdata = new Dictionary<string, string>{
                 { "id_masteruser", Id_masteruser },
                { "id_shop", Id_shop },
            };
            // Only id_masteruser and id_shop are signed with Ticket; flag_style and flag_industry
            // are added after signing and are not covered by the sign.
            var sign = SignUtil.SignRequest(postdata, Ticket);
            postdata.Add("sign", sign);

            postdata.Add("flag_style", flag_style.ToString());
            postdata.Add("flag_industry", Global.LoginInfo.flag_industry.ToString());
            return DoPost(url, postdata, false, true);
        }

        public bool DownPaintTemplate(PrintTemplate template, string fileName)
        {
            // Builds the download URL from the template's filepath and name, and returns
            // HttpUtil.DownLoad's result for saving to fileName.
            string busin_url = Busin_url + "/printtemplateservice/download?filePath=~/" + template.filepath + "&&fileName=" + template.name;
            return HttpUtil.DownLoad(busin_url, fileName);
        }
    }
}
