/*
 * Data access for parked sale bill lines: a generic list query and removal of every line of one
 * bill.
 */
using System.Collections.Generic;
using System.Linq;
using Dapper;
using static Model.Enums;
using Model;
using System.Data.SQLite;

namespace DAL
{
    public class Td_Ls_Gd_2DAL : BaseDAL<Model.Td_Ls_Gd_2>
    {
        public Td_Ls_Gd_2DAL(FlagDbType type) : base(type) { }
        public List<Td_Ls_Gd_2> GetList(object param)
        {
            return QueryList<Td_Ls_Gd_2>(param).ToList();
        }

        public bool DeleteItem(string param)
        {
            // Deletes all rows with this id_bill, not a single line.
            string sql = "delete from td_ls_gd_2 where id_bill ='" + SqlText.Escape(param) + "'";
            return base.Delete(sql);
        }
    }
}
