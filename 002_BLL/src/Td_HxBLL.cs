/*
 * Saves one Td_Hx record on the front main table, stamped with the session's id_lsjb and id_user.
 */
using DAL;
using Model;
using Utility;
using d = DAL;

namespace BLL
{
    /// <summary>
    /// 海鲜重量核销
    /// </summary>
    public class Td_HxBLL : BaseBLL
    {
        d.Td_HxDAL DAL = new d.Td_HxDAL(Model.Enums.FlagDbType.DbFrontMainTable);

        public BaseResult add(Td_Hx td_Hx)
        {
            BaseResult br = new BaseResult() { Success = true };
            
            td_Hx.id_lsjb = id_lsjb;
            td_Hx.id_user = id_user;

            br = Transaction((conn, tran) =>
            {
                // Deleting by key before inserting lets add replace an existing record; Success is
                // true only when Insert returns more than 0.
                conn.Delete(td_Hx, tran);
                var result = conn.Insert(td_Hx, tran);
                br.Success = result > 0;
                return br;
            }, Model.Enums.FlagDbType.DbFrontMainTable);
            return br;
                       
        }

    }
}
