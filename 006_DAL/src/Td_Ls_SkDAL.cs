/*
 * Reads sk rows of sale bills, either generically through the base query or for a whole id_lsjb
 * across both table sets.
 */
using System.Collections.Generic;
using System.Linq;
using Dapper;
using static Model.Enums;
using Model;

namespace DAL
{
    public class Td_Ls_SkDAL : BaseDAL<Model.Td_Ls_Sk>
    {
        public Td_Ls_SkDAL(FlagDbType type) : base(type) { }
        public List<Td_Ls_Sk> GetList(string id_lsjb)
        {
            // Joins sk rows from td_ls_sk and td_ls_skc whose bills belong to id_lsjb. Bills
            // listed in td_noload_ls are excluded, matching GetLs1List.
            string sql = @"select * from td_ls_sk a where a.id_bill in (select id from td_ls_1 where id_lsjb='" + SqlText.Escape(id_lsjb)+ @"' and id not in(select id from td_noload_ls))
                            union all
                            select * from td_ls_skc a where  a.id_bill in (select id from td_ls_1c where id_lsjb='" + SqlText.Escape(id_lsjb)+ @"' and id not in(select id from td_noload_ls))";
            return QueryList<Td_Ls_Sk>(sql).ToList();
        }

        public Td_Ls_Sk GetItem(object param)
        {
            var dels = QueryList<Td_Ls_Sk>(param);
            // Returns the first match, or null when nothing matches.
            return dels.ToList().FirstOrDefault();
        }
        public List<Td_Ls_Sk> GetList1(object param)
        {
            var dels = QueryList<Td_Ls_Sk>(param);
            return dels.ToList();
        }
    }
}
