/*
 * Manages print templates in the local database. Plain reads go through the DAL. GetOnlineTemplate
 * downloads templates from the print template service and stores only those with an nlast above
 * the local one. Backups of a template's attribute live in Tb_Print_Template_bak. Every write
 * replaces a row inside one Transaction call by deleting its id with DeleteById and then inserting
 * the entity, so both steps share the transaction.
 */
using Model;
using System.Collections.Generic;
using System.Linq;
using Utility;
using System.Data;
using DAL;
using d = DAL;

namespace BLL
{
    public class Tb_Print_TemplateBLL : BaseBLL
    {
        private readonly d.Tb_Print_TemplateDAL DAL = new d.Tb_Print_TemplateDAL(dbType);

        /// <summary>
        /// 获取所有的Tb_Print_Template信息
        /// </summary>
        /// <returns></returns>
        public List<Tb_Print_Template> GetAll()
        {
            return DAL.GetList();
        }

        /// <summary>
        /// 获取所有的Tb_Print_Template总数量
        /// </summary> 
        /// <returns></returns>
        public int GetCount()
        {
            return DAL.GetCount();
        }

        /// <summary>
        /// 获取某个Tb_Print_Template信息,为了方便某些查询的需要，
        /// </summary>     
        /// <returns></returns>
        public Model.Tb_Print_Template GetItem()
        {
            // Looks the template up by the session's id_user, passed as an anonymous parameter
            // object.
            return DAL.GetItem(new { id_user });
        }

        /// <summary>
        /// 获取某个Tb_Print_Template信息
        /// </summary>     
        /// <param name="param">一般是主键</param>
        /// <returns></returns>
        public Model.Tb_Print_Template GetItem(object param)
        {
            return DAL.GetItem(param);
        }

        public BaseResult GetOnlineTemplate(int type, string id)
        {
            BaseResult result = new BaseResult();
            Tb_Print_TemplateDAL dal = new Tb_Print_TemplateDAL(dbType);
            // Local nlast for this type, compared against each downloaded template's nlast to skip
            // templates already stored.
            long nlast = dal.GetNlast(type);
            Dictionary<string, string> dict = new Dictionary<string, string>
            {
                { "id_masteruser" , id_masteruser },
                { "id_shop" , id_shop },
                { "type" , type.ToString() }
            };
            // The id is sent only when given; otherwise the request carries just master user, shop
            // and type.
            if (!string.IsNullOrEmpty(id))
            {
                dict.Add("id", id); 
            }
            ServiceResult sr = DoPost(ApiUrl.PrintTplService, dict);
            // A null service result fails with no message and no Data.
            if (sr == null)
            {
                result.Success = false;
                return result;
            }
            else
            {
                // Only ServiceState.Done counts as success; the service message and data are
                // passed to the caller either way.
                result.Success = sr.State == ServiceState.Done ? true : false;
                result.Message.Add(sr.Message);
                result.Data = sr.Data;
                if (result.Success)
                {
                    // Data must hold a JSON array of templates; null Data would throw on ToString.
                    List<Tb_Print_Template> list = JsonConvert.DeserializeObject<List<Tb_Print_Template>>(result.Data.ToString());
                    // Example: local nlast 5 with downloaded values 4, 5 and 6 keeps only 6, since
                    // equal values are skipped.
                    list = list.Where(a => a.nlast > nlast).ToList();
                    Transaction((conn, tran) =>
                    {
                        foreach (Tb_Print_Template t in list)
                        {
                            DeleteById(conn, tran, "delete from Tb_Print_Template where id = @id;", t.id);
                            conn.Insert(t, tran);
                        }
                    });
                }           
            }
            return result;
        }

        public Tb_Print_Template Get_bak(object param)
        {
            return DAL.Get_bak(param);
        }

        public void InsertOrUpdate_bak(Tb_Print_Template entity)
        {
            // Only id and attribute are copied into the backup entity.
            Tb_Print_Template_Bak entity_bak = new Tb_Print_Template_Bak();
            entity_bak.id = entity.id;
            entity_bak.attribute = entity.attribute;

            Transaction((conn, tran) =>
            {
                DeleteById(conn, tran, "delete from Tb_Print_Template_bak where id = @id;", entity_bak.id);
                conn.Insert(entity_bak, tran);
            });
        }

        private static void DeleteById(IDbConnection conn, IDbTransaction tran, string sql, object id)
        {
            using (IDbCommand cmd = conn.CreateCommand())
            {
                cmd.Transaction = tran;
                cmd.CommandText = sql;
                IDbDataParameter p = cmd.CreateParameter();
                p.ParameterName = "@id";
                p.Value = id ?? "";
                cmd.Parameters.Add(p);
                cmd.ExecuteNonQuery();
            }
        }
    }
}
