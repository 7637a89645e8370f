/*
 * Lists the Td_Hx rows for one id_lsjb.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Td_HxDAL : BaseDAL<Model.Td_Hx>
    {
        public Td_HxDAL(Model.Enums.FlagDbType type) : base(type)
        {

        }
        public List<Td_Hx> GetList_hx(string id_lsjb)
        {
            // Only rows with flag_statue 1 are returned.
            string sql = @"select * from Td_Hx where id_lsjb='" + SqlText.Escape(id_lsjb) + "' and flag_statue=1";
            return this.QueryList<Model.Td_Hx>(sql).ToList();
        }
    }
}
