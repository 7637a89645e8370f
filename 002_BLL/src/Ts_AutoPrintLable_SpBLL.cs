/*
 * Passes reads, bulk inserts and deletes of Ts_AutoPrintLable_Sp rows straight to
 * Ts_AutoPrintLable_SpDAL, with no logic of its own.
 */
using DAL;
using Model;
using System.Collections.Generic;

namespace BLL
{
    public class Ts_AutoPrintLable_SpBLL : BaseBLL
    {
        private readonly Ts_AutoPrintLable_SpDAL DAL = new Ts_AutoPrintLable_SpDAL(dbType);
        /// <summary>
        /// 查询
        /// </summary>
        public List<Ts_AutoPrintLable_Sp> Get(object pram)
        {
            // pram is forwarded as is; the DAL decides what shape of filter it accepts.
            return DAL.Get(pram);
        }
        public List<Ts_AutoPrintLable_Sp> GetList()
        {
            return DAL.GetList();
        }
        /// <summary>
        /// 新增
        /// </summary>
        public int Add(List<Ts_AutoPrintLable_Sp> list)
        {
            return DAL.Add(list);
        }

        /// <summary>
        /// 删除
        /// </summary>
        public bool Delete(Ts_AutoPrintLable_Sp model)
        {
            // Delete maps to DAL.DeleteItem and returns its bool.
            return DAL.DeleteItem(model);
        }

    }
}
