/*
 * Reads the tb_hy_jfrule rows that are not deleted and whose day range covers a given date.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_Hy_JfruleDAL : BaseDAL<Model.Tb_Hy_Jfrule>
    {
        public Tb_Hy_JfruleDAL(Model.Enums.FlagDbType type) : base(type)
        {

        }

        public List<Model.Tb_Hy_Jfrule> GetList(string dt)
        {
            // dt must lie between day_b and day_e, both ends included. The database compares dt as
            // the text it is given.
            var sql = @"select * from tb_hy_jfrule where flag_delete = 0 and day_b <='" + SqlText.Escape(dt) + "' and day_e>='" + SqlText.Escape(dt) + "'";
            return this.QueryList<Model.Tb_Hy_Jfrule>(sql).ToList();
        }
    }
}
