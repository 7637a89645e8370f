/*
 * Reads Tb_Sjzd entries for one listdata value and returns them sorted.
 */
using DAL;
using Model;
using System.Collections.Generic;
using System.Linq;
using Utility;

namespace BLL
{
    public class Tb_SjzdBLL : BaseBLL
    {
        public List<Tb_Sjzd> GetList(int listdata)
        {
            Tb_SjzdDAL tb_SjzdDAL = new Tb_SjzdDAL(dbType);
            // The query fixes tp and bm at 0 and filters only by listdata; rows come back in
            // ascending sortid order.
            return tb_SjzdDAL.GetList(new { tp = 0,bm=0, listdata = listdata}).OrderBy(t => t.sortid).ToList<Tb_Sjzd>();
        }
    }
}
