/*
 * Reads shop system parameters from Ts_Parm_Shop: either all rows or the highest nlast.
 */
using System.Collections.Generic;
using System.Linq;
using Dapper;
using Model;
using static Model.Enums;

namespace DAL
{
    /// <summary>
    /// 系统参数表
    /// </summary>
    public class Ts_Parm_ShopDAL : BaseDAL<Model.Ts_Parm_Shop>
    {
        public Ts_Parm_ShopDAL(FlagDbType type) : base(type) { }

        public List<Model.Ts_Parm_Shop> Get()
        {
            return QueryList<Model.Ts_Parm_Shop>((object)null, null, "*").ToList();
        }

        public long GetNlast(object param = null)
        {
            string sql = @"select max(nlast) from Ts_Parm_Shop";

            // An empty table gives a null scalar, which becomes an empty string and fails
            // TryParse, so 0 is returned. param is not used.
            long count = 0L;
            long.TryParse(ExecuteScalar(sql, null) + "", out count);
            return count;
        }
    }
}
