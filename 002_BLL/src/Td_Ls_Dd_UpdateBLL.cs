/*
 * Counts and adds Td_Ls_Dd_Update records for a bill id on the front main table, passing both
 * calls straight to the DAL with no session scoping.
 */
using Utility;
using d =DAL;

namespace BLL
{
    public class Td_Ls_Dd_UpdateBLL : BaseBLL
    {
        private d.Td_Ls_Dd_UpdateDAL DAL = new d.Td_Ls_Dd_UpdateDAL(Model.Enums.FlagDbType.DbFrontMainTable);
        /// <summary>
        /// 获取记录
        /// </summary>
        /// <returns></returns>
        public int GetCount(string id_bill)
        {
            return DAL.GetCount(id_bill);
        }
        /// <summary>
        /// 添加记录
        /// </summary>
        /// <param name="id_bill"></param>
        public void Add(string id_bill)
        {
            DAL.Add(id_bill);
        }

    }
}
