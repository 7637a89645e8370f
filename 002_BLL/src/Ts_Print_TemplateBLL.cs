/*
 * Forwards print template reads, inserts, updates and deletes to Ts_Print_TemplateDAL. Each method
 * returns the DAL result unchanged, so counts and flags mean whatever the DAL reports.
 */
using DAL;
using Model;
using System.Collections.Generic;

namespace BLL
{
    public class Ts_Print_TemplateBLL : BaseBLL
    {
        private readonly Ts_Print_TemplateDAL DAL = new Ts_Print_TemplateDAL(dbType);
        /// <summary>
        /// 查询
        /// </summary>
        public List<Ts_Print_Template> Get(object param)
        {
            // param is forwarded as is; the DAL decides which filter fields it reads.
            return DAL.Get(param);
        }

        /// <summary>
        /// 删除
        /// </summary>
        public bool delete(Ts_Print_Template model)
        {
            return DAL.delete(model);
        }
        /// <summary>
        /// Insert
        /// </summary>
        public int Insert(Ts_Print_Template model)
        {
            return DAL.Insert(model);
        }
        ///<summary>
        ///Update
        /// </summary>
        public int Update(Ts_Print_Template model)
        {
            return DAL.Update(model);
        }
        /// <summary>
        /// UpdateNew and UpdateNewAll both pass an untyped param object; which rows change is
        /// decided entirely inside the DAL.
        /// </summary>
        public int UpdateNew(object param)
        {
            return DAL.UpdateNew(param);
        }
        public int UpdateNewAll(object param)
        {
            return DAL.UpdateNewAll(param);
        }

        /// <summary>
        /// Returns the DAL's list for the param given, with no extra filtering here.
        /// </summary>
        public List<Ts_Print_Template> QueryJzdList(object param)
        {
            return DAL.QueryJzdList(param);
        }

        public List<Ts_Print_Template> QueryKitchenList(object param)
        {
            return DAL.QueryKitchenList(param);
        }

        /// <summary>
        /// 多个模板类型同时查询
        /// </summary>
        /// <param name="templateTypeList"></param>
        /// <returns></returns>
        public List<Ts_Print_Template> GetListByTypes(List<int> templateTypeList)
        {
            // Queries all the listed template types in one DAL call instead of calling Get once
            // per type.
            return this.DAL.GetListByTypes(templateTypeList);
        }
    }
}
