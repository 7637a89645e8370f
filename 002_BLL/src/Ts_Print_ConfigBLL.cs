/*
 * Forwards print-configuration queries, inserts, updates and deletes to Ts_Print_ConfigDAL. One
 * Get overload filters the rows in memory instead of in the query.
 */
using DAL;
using Model;
using System.Collections.Generic;

namespace BLL
{
    public class Ts_Print_ConfigBLL : BaseBLL
    {
        private readonly Ts_Print_ConfigDAL DAL = new Ts_Print_ConfigDAL(dbType);
        /// <summary>
        /// 查询
        /// </summary>
        public List<Ts_Print_Config> Get(object pram)
        {
            return DAL.Get(pram);
        }
        /// <summary>
        /// 按条件查询
        /// </summary>
        public List<Ts_Print_Config> Get(System.Func<Ts_Print_Config, bool> predicate)
        {
            // Loads whatever DAL.Get(null) returns and applies predicate in memory, so each call
            // reads all of those rows before filtering.
            return System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(DAL.Get(null), predicate));
        }
        public List<Ts_Print_Config_Query> GetList()
        {
            return DAL.GetList();
        }
        /// <summary>
        /// 新增
        /// </summary>
        public int Add(Ts_Print_Config model)
        {
            return DAL.Add(model);
        }
        public bool Update(Ts_Print_Config model)
        {
            return DAL.Update(model);
        }

        /// <summary>
        /// 删除
        /// </summary>
        public bool Delete(Ts_Print_Config model)
        {
            // Delete maps to DAL.DeleteItem and returns its bool.
            return DAL.DeleteItem(model);
        }

    }
}
