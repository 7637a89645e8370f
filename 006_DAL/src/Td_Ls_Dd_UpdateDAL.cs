/*
 * Counts and records update entries for a bill. The count covers both td_ls_dd_update and
 * td_ls_dd_updatec, while Add writes only to the first.
 */
using Dapper;
using System;
using System.Linq;

namespace DAL
{
    public class Td_Ls_Dd_UpdateDAL : BaseDAL<Model.Td_Ls_Dd_Update>
    {
        public Td_Ls_Dd_UpdateDAL(Model.Enums.FlagDbType type) : base(type)
        {

        }

        public int GetCount(string id_bill)
        {
            // The two counts are added together, so 2 and 1 give 3. Each branch always returns one
            // count, so the sum is not null.
            var sql = @"select sum(t.num) from ( select count(1) as num from td_ls_dd_update where id_bill = '" + SqlText.Escape(id_bill) + @"' union all 
 select count(1) as num from td_ls_dd_updatec where id_bill = '" + SqlText.Escape(id_bill) + @"' ) as t" ;
            return Convert.ToInt32(ExecuteScalar(sql));
        }

        public void Add(string id_bill)
        {
            Model.Td_Ls_Dd_Update td_Ls_Dd_Update = new Model.Td_Ls_Dd_Update();
            // Each call adds a new row with a fresh GUID and the local time, so calling it again
            // for the same bill raises GetCount by one.
            td_Ls_Dd_Update.id = Guid.NewGuid().ToString();
            td_Ls_Dd_Update.rq_create = DateTime.Now;
            td_Ls_Dd_Update.id_bill = id_bill;
            this.Insert(td_Ls_Dd_Update);
        }
    }
}
