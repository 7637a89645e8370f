/*
 * Reads and deletes Td_Ls_2 rows keyed by id_bill. The database is sqliteyposbill unless another
 * FlagDbType is given.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Td_Ls_2DAL : BaseDAL<Model.Td_Ls_2>
    {
        public Td_Ls_2DAL(Model.Enums.FlagDbType type = Model.Enums.FlagDbType.sqliteyposbill) : base(type)
        {

        }
        public List<Td_Ls_2> GetList(object param)
        {
            return this.QueryList<Model.Td_Ls_2>(param, fileds: "*").ToList();
        }

        public bool DeleteItem(string param)
        {
            var sql = "delete from Td_Ls_2 where id_bill ='" + SqlText.Escape(param) + "'";
            // Removes every Td_Ls_2 row whose id_bill equals param.
            return this.Delete(sql);
        }

        public List<Td_Ls_2> GetListAndls2c(string id_lsjb)
        {
            // Combines the td_ls_1/Td_Ls_2 rows and the td_ls_1c/Td_Ls_2c rows for one id_lsjb and
            // skips headers listed in td_noload_ls. Because of the left join, a header with no
            // detail rows yields one row of nulls.
            var sql = @"select b.* from td_ls_1 a left join Td_Ls_2 b on a.id = b.id_bill where a.id_lsjb='" + SqlText.Escape(id_lsjb) + @"' and  a.id not in(select id from td_noload_ls)
                            union all 
                            select b.* from td_ls_1c a left join Td_Ls_2c b on a.id = b.id_bill where a.id_lsjb='" + SqlText.Escape(id_lsjb) + "' and a.id not in(select id from td_noload_ls)";

            return this.QueryList<Td_Ls_2>(sql).ToList();
        }
    }

}
