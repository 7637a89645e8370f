/*
 * Reads and maintains sale bills stored in two parallel table sets: the td_ls_1, td_ls_2 and
 * td_ls_sk tables, and their td_ls_1c, td_ls_2c and td_ls_skc counterparts. Most lookups query
 * both td_ls_1 and td_ls_1c and join the results with union all, so callers see one list. SQL is
 * built by concatenating text, with each string value passed through SqlText.Escape first. The
 * maintenance methods copy a bill into the c tables, remove it from the live tables, or remove
 * live heads that have no lines and no sk rows.
 */
using System;
using System.Collections.Generic;


using Dapper;
using static Model.Enums;
using System.Linq;
using Model;
using System.Data.SQLite;
namespace DAL
{
    public class Td_Ls_1DAL : BaseDAL<Td_Ls_1>
    {
        public Td_Ls_1DAL(FlagDbType type) : base(type) { }
        public int GetCount(object param)
        {
            return Count(param);
        }
        public List<Td_Ls_1> GetList(object param)
        {
            return QueryList<Td_Ls_1>(param).ToList();
        }

        public List<Td_Ls_1> GetLs1List(string id_lsjb)
        {
            // Returns the bills of one id_lsjb with type LS010, LS030 or LS040 from both tables,
            // skipping ids listed in td_noload_ls. Because this is union all, a bill present in
            // both tables comes back twice.
            string sql = @"select a.* from td_ls_1 a  where a.id_lsjb='" + SqlText.Escape(id_lsjb) + @"'and bm_djlx in ('LS010','LS030','LS040') and id not in(select id from td_noload_ls) union all 
                            select a.* from td_ls_1c a where a.id_lsjb='" + SqlText.Escape(id_lsjb) + @"' and bm_djlx in ('LS010','LS030','LS040') and id not in(select id from td_noload_ls)";
            return QueryList<Td_Ls_1>(sql).ToList();
        }
        public List<Td_Ls_1> GetTHList(string id_lsjb)
        {
            // Returns only LS020 bills from both tables. Unlike GetLs1List, it does not exclude
            // td_noload_ls ids.
            string sql = @"select a.* from td_ls_1 a  where a.id_lsjb='" + SqlText.Escape(id_lsjb) + @"' and bm_djlx ='LS020' union all 
                            select a.* from td_ls_1c a  where a.id_lsjb='" + SqlText.Escape(id_lsjb) + @"' and bm_djlx ='LS020'";
            return QueryList<Td_Ls_1>(sql).ToList();
        }

        public List<Td_Ls_1> GetLs1ListById_Bill(string id_bill)
        {
          string sql = @"select a.* from td_ls_1 a  where a.id='" + SqlText.Escape(id_bill) + @"' union all 
                  select a.* from td_ls_1c a where a.id='"+ SqlText.Escape(id_bill) + @"'";
            return QueryList<Td_Ls_1>(sql).ToList();
        }
        public List<Td_Ls_1> GetLs1ListLast()
        {
            // Plain union drops rows that are identical in both tables before sorting by rq
            // descending. limit 0,1 keeps at most one row, so the result is empty when both tables
            // are empty.
            string sql = @"select * from (
                select a.* from td_ls_1 a  
                union   
                select a.* from td_ls_1c a   
                ) as x  ORDER BY x.rq desc  limit 0,1";
            return QueryList<Td_Ls_1>(sql).ToList();
        }



        public List<Td_Ls_1> GetList1(string param)
        {
            // The leading % means this matches dh values that end with param. Only quotes are
            // escaped, so % or _ inside param still act as wildcards.
            string sql = "select * from td_ls_1 where dh like '%" + SqlText.Escape(param) + "'"; 
            return QueryList<Td_Ls_1>(sql).ToList();
        }


        public int GetLs1Count()
        {
            string sql = string.Format("select count(1) from td_ls_1");
            return base.Count(sql);
        }
        public List<Td_Ls_1> GetLs1(string datetime)
        {
            // rq is compared as text, so "earlier than" follows the string order of the stored
            // format.
            string sql = string.Format("select * from td_ls_1 where rq <= '{0}'", SqlText.Escape(datetime));
            return QueryList<Td_Ls_1>(sql).ToList();
        }
        public List<Td_Ls_2> GetLs2(string id_bill)
        {
            string sql = string.Format("select * from td_ls_2 where id_bill = '{0}'", SqlText.Escape(id_bill));
            return QueryList<Td_Ls_2>(sql).ToList();
        }

        public List<Td_Ls_Sk> GetLsSk(string id_bill)
        {
            string sql = string.Format("select * from td_ls_sk where id_bill = '{0}'", SqlText.Escape(id_bill));
            return QueryList<Td_Ls_Sk>(sql).ToList();
        }

        public bool DeleteAddTmpTable(string id)
        {
        // For the bill id, each c table is cleared of that bill before its rows are copied in, so
        // running this twice does not duplicate rows. Copies go sk, then lines, then head; all six
        // statements are passed to Delete as one script.
        string sql1 = "delete from td_ls_skc where id_bill='" + SqlText.Escape(id) + "';";
        string sql2 = "insert into td_ls_skc select * from td_ls_sk where id_bill ='" + SqlText.Escape(id) + "';";
        string sql3 = "delete from td_ls_2c where id_bill='" + SqlText.Escape(id) + "';";
        string sql4 = "insert into td_ls_2c select * from  td_ls_2 where id_bill ='" + SqlText.Escape(id) + "';";
        string sql5 = "delete from td_ls_1c where id='" + SqlText.Escape(id) + "';";
        string sql6 = "insert into td_ls_1c select * from  td_ls_1 where id ='" + SqlText.Escape(id) + "';";
            return Delete(sql1+sql2+sql3+sql4+sql5+sql6);
        }
        public bool DeleteLs1ExistsTmp(string id)
            {
            // Removes the bill's head, lines and sk rows from the live tables only; the c copies
            // stay.
            string sql1 = "delete from td_ls_1 where id ='" + SqlText.Escape(id) + "';";
            string sql2 = "delete from td_ls_2 where id_bill ='" + SqlText.Escape(id) + "';";
            string sql3 = "delete from td_ls_sk where id_bill ='" + SqlText.Escape(id) + "';";
            return Delete(sql1 + sql2 + sql3);
            }
        public string CheckLs()
        {
            string s = "";

            // Finds live heads with neither td_ls_2 lines nor td_ls_sk rows.
            string sql = @"select id,dh from td_ls_1 where 
                 id not in  (select id_bill from td_ls_2)
                 and id not in  (select id_bill from td_ls_sk)";
            var models = QueryList<Td_Ls_1>(sql);
            // Returns an empty string when there is nothing to report.
            if (models.Count == 0)
            {
                return s;
            }

            for (int i = 0; i < models.Count; i++)
            {
                s += "异常单据 dh:" + models[i].dh+" |";
                string sql2 = "select id from td_ls_1c where id ='" + SqlText.Escape(models[i].id + "") + "'";
                var m2 = QueryList<Td_Ls_1c>(sql2);
                // The live head is deleted only when exactly one copy exists in td_ls_1c. With
                // zero or several copies, the head is only reported and kept.
                if (m2.Count==1)
                    {
                    s += "dh:"+m2[0]+ "dh存在于C表 |";
                    string sql3 = "delete from td_ls_1 where id='" + SqlText.Escape(m2[0].id + "") + "';";
                    if (Delete(sql3))
                    {
                        s += "删除异常单据 dh:" + m2[0].id + " |";
                    }
                    }


            }
            return s;

        }

        public int GetLs1Count(string id_lsjb)
        {
            string sql;
            sql = "select count(1) from td_ls_1 a  where a.id_lsjb='" + SqlText.Escape(id_lsjb) + @"'  ";
            // Falls back to td_ls_1c only when the live table gives no positive count. For
            // example, 3 live rows return 3 without looking at the c table.
            if (Count(sql)<=0)
                {
                sql = "select count(1) from td_ls_1c a  where a.id_lsjb='" + SqlText.Escape(id_lsjb) + @"'  ";

            }
            return Count(sql);

        }

        public List<Td_Ls_1> GetListByhy(string param)
        {
            // Live table only, types LS010 and LS020.
            string sql = "select * from td_ls_1 where id_hy = '" + SqlText.Escape(param) + "' and  bm_djlx IN ('LS010','LS020')";
            return QueryList<Td_Ls_1>(sql).ToList();
        }
    }
}
