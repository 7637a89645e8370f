/*
 * Maintains td_pos_1 bill heads along with their td_pos_2 lines and td_pos_sk rows. DeleteHistory
 * purges old bills through td_id_tmp, keeps any bill that still has a ts_exception row, and prunes
 * solved exception rows. The remaining methods pass straight through to the base class.
 */
using Dapper;
using Model;
using static Model.Enums;
using System;
using System.Data;
using System.Linq;
using System.Data.SQLite;

namespace DAL
{
    public class Td_Pos_1DAL : BaseDAL<Model.Td_Pos_1>
    { 
        public Td_Pos_1DAL(FlagDbType type) : base(type) { } 
        //系统库
        public object GetMaxDate()
        {
            string sql = "select rq from td_pos_1 order by rq desc limit 1";
            return ExecuteScalar(sql, null);
        }

        //删除历史单据
        public void DeleteHistory(string datetime)
        {
            ExecTransaction((conn, tran) =>
            {
                conn.Execute("delete from td_id_tmp",null);
                // Only bills without a ts_exception entry are staged, so bills still flagged as
                // exceptions survive the purge.
                conn.Execute("insert into td_id_tmp (id) select id from td_pos_1 where rq < '"+SqlText.Escape(datetime)+"' and not exists(select * from ts_exception where ts_exception.id_bill=td_pos_1.id)", null);
                conn.Execute("delete from td_pos_1 where exists(select 1 from td_id_tmp where td_id_tmp.id=td_pos_1.id)", null);
                conn.Execute("delete from td_pos_2 where exists(select 1 from td_id_tmp where td_id_tmp.id=td_pos_2.id_bill)", null);
                conn.Execute("delete from td_pos_sk where exists(select 1 from td_id_tmp where td_id_tmp.id=td_pos_sk.id_bill)", null);
                conn.Execute("delete from td_id_tmp", null);

                DateTime dt = DateTime.Now;
                dt = dt.AddDays(-45);
                // The cutoff is now minus 45 days, written as yyyy-MM-dd HH:mm:ss, so it compares
                // as text with rq_create in the same format.
                var strdate = dt.ToString("yyyy-MM-dd HH:mm:ss");

                // Rows with flag_solved '1' are removed only before a fixed cutoff. Rows with '9'
                // are removed once they are older than the 45-day cutoff.
                conn.Execute("delete from ts_exception where rq_create < '2024-01-01 00:00:00' and flag_solved='1'");
                conn.Execute("delete from ts_exception where rq_create < '" + strdate + "' and flag_solved='9'");

            }, IsolationLevel.ReadCommitted);
        }

        public void VACUUM1()
        {
            // Any exception from VACUUM is swallowed, so callers never see a failure.
            try
            {
                base.VACUUM();
            }
            catch (Exception)
            {
                
            }
        }

        public Td_Pos_1 GetItem(object param)
        {
            return QueryList<Td_Pos_1>(param).ToList().FirstOrDefault();
        }
        public int Add(Td_Pos_1 model)
        {
            return Insert(model);
        }
        public bool Update(Model.Td_Pos_1 model)
        {
            return UpdatePart(model);
        }
        public bool DeleteBill(string id_bill)
        {
            return true;
        }
    }
}
