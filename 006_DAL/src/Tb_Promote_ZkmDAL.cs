/*
 * Fetches tb_promote_zkm rows for a zkm value that apply to a given shop, either limited to a date
 * and time window or without one. In both queries a row qualifies only if its bill has an
 * undeleted tb_promote_shop entry whose id_shop is '0' or the requested shop.
 */
using Dapper;
using Model;
using static Model.Enums;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_Promote_ZkmDAL : BaseDAL<Tb_Promote_Zkm>
    {
        public Tb_Promote_ZkmDAL(FlagDbType type) : base(type) { }

        public List<Tb_Promote_Zkm> GetPromoteZkm(Hashtable ht)
        {
            // string.Format turns a missing Hashtable key into an empty string, so absent values
            // reach the query as '' rather than null.
            var id_shop = string.Format("{0}", ht["id_shop"]);
            var date = string.Format("{0}", ht["date"]);
            var time = string.Format("{0}", ht["time"]);
            var zkm = string.Format("{0}", ht["zkm"]);
            // Both ranges are inclusive, day_b <= date <= day_e and time_b <= time <= time_e, and
            // flag_state must equal 10. Date and time are passed as the strings built above, so
            // their format has to compare correctly against those columns.
            var sql = @"SELECT id, id_bill, id_billmx, 
            zkm, sort_id, day_b, day_e, time_b, time_e, weeks, days, rule_name, 
            dh, bm_djlx, id_object, style, strategy, result_1, flag_zsz, 
            flag_reuse, id_create, rq_create, flag_delete, flag_state, 
            rq_lock, id_shop_use, rq_use, id_user_use, dh_ls, id_lszd,
            printcount 
            FROM tb_promote_zkm 
            WHERE day_b <= @date and day_e >= @date 
            and time_b <= @time and time_e >= @time 
            and zkm = @zkm
            and flag_state = 10 and flag_delete = 0 
            and exists (select id_bill from tb_promote_shop 
                        where id_bill = tb_promote_zkm.id_bill 
                        and (id_shop = '0' or id_shop = @id_shop) and flag_delete = 0)";

            return QueryList<Tb_Promote_Zkm>(sql, new { date, time, zkm, id_shop }).ToList();
        }

        public List<Tb_Promote_Zkm> GetPromoteZkm(string zkm, string id_shop)
        {

            // Uses the same columns and shop rule as the overload above, but with no date, time or
            // flag_state condition, so rows in any state are returned.
            var sql = @"SELECT id, id_bill, id_billmx, 
            zkm, sort_id, day_b, day_e, time_b, time_e, weeks, days, rule_name, 
            dh, bm_djlx, id_object, style, strategy, result_1, flag_zsz, 
            flag_reuse, id_create, rq_create, flag_delete, flag_state, 
            rq_lock, id_shop_use, rq_use, id_user_use, dh_ls, id_lszd,
            printcount 
            FROM tb_promote_zkm 
            where zkm = @zkm
            and flag_delete = 0 
            and exists (select id_bill from tb_promote_shop 
                        where id_bill = tb_promote_zkm.id_bill 
                        and (id_shop = '0' or id_shop = @id_shop) and flag_delete = 0)";
            return QueryList<Tb_Promote_Zkm>(sql, new { zkm, id_shop }).ToList();
        }
    }
}
