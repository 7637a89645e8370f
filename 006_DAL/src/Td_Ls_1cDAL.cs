/*
 * Manages the td_ls_1c bill tables together with their td_ls_2c and td_ls_skc line and sk tables.
 * History methods stage bill ids older than a cutoff in td_id_tmp, then work on every table by
 * joining against it. td_id_tmp is cleared before and after each use, so stale ids from an earlier
 * run cannot widen a delete. BakHistory reads the old bills inside this database's transaction,
 * then writes them into the 小票数据库 database in a second transaction. It does not delete them at the
 * source; DeleteHistory removes them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Dapper;
using System.Data;
using static Model.Enums;
using Model;
using System.Data.SQLite;

namespace DAL
{
    public class Td_Ls_1cDAL : BaseDAL<Model.Td_Ls_1c>
    {
        public Td_Ls_1cDAL(FlagDbType type) : base(type) { }
        //系统库
        public object GetMaxDate()
        {
            // Takes the rq of the newest bill through the base scalar call.
            string sql = "select rq from td_ls_1c order by rq desc limit 1";

            return ExecuteScalar(sql, null);
        }

        //删除历史单据
        public void DeleteHistory(string datetime)
        {
            ExecTransaction((conn, tran) =>
            {
                conn.Execute("delete from td_id_tmp",null);
                conn.Execute("insert into td_id_tmp (id) select id from td_ls_1c where rq < '" + SqlText.Escape(datetime) + "'", null);
                // Each delete matches staged ids: heads by id, lines and sk rows by id_bill, and
                // td_noload_ls entries by id. All of it runs in one transaction.
                conn.Execute("delete from td_ls_1c where exists(select 1 from td_id_tmp where td_id_tmp.id=td_ls_1c.id)",null);
                conn.Execute("delete from td_ls_2c where exists(select 1 from td_id_tmp where td_id_tmp.id=td_ls_2c.id_bill)",null);
                conn.Execute("delete from td_ls_skc where exists(select 1 from td_id_tmp where td_id_tmp.id=td_ls_skc.id_bill)",null);
                conn.Execute("delete from td_noload_ls where exists(select 1 from td_id_tmp where td_id_tmp.id=td_noload_ls.id)",null);
                conn.Execute("delete from td_id_tmp",null);

            }, System.Data.IsolationLevel.ReadCommitted);
        }

        //备份历史单据
        public void BakHistory(string datetime)
        {
            BaseDAL<Td_Ls_1c> basec = new BaseDAL<Td_Ls_1c>(FlagDbType.小票数据库);



            //小票候选表查询到的数据
            List<Td_Ls_1c> ls1 = new List<Td_Ls_1c>();
            List<Td_Ls_2c> ls2 = new List<Td_Ls_2c>();
            List<Td_Ls_Skc> lssk = new List<Td_Ls_Skc>();


            ExecTransaction((conn, tran) =>
            {
                conn.Execute("delete from td_id_tmp",null);
                conn.Execute("insert into td_id_tmp (id) select id from td_ls_1c where rq < '"+SqlText.Escape(datetime)+"'", null);


                string sql1 = "select * from td_ls_1c where exists(select 1 from td_id_tmp where td_id_tmp.id=td_ls_1c.id)";
                // The three lists are filled inside the closure and used after it returns. If
                // selection is staged from the same td_id_tmp ids, heads, lines and sk rows stay
                // consistent.
                ls1 = conn.QueryList<Td_Ls_1c>(sql1, null, tran).ToList();
                string sql2 = "select * from td_ls_2c where exists(select 1 from td_id_tmp where td_id_tmp.id=td_ls_2c.id_bill)";
                ls2 = conn.QueryList<Td_Ls_2c>(sql2, null, tran).ToList();
                string sql3 = "select * from td_ls_skc where exists(select 1 from td_id_tmp where td_id_tmp.id=td_ls_skc.id_bill)";
                lssk = conn.QueryList<Td_Ls_Skc>(sql3, null, tran).ToList();



                conn.Execute("delete from td_id_tmp",null);
            }, System.Data.IsolationLevel.ReadCommitted);

            //判断小票临时数据库是否存在数据，如果存在，清空
            basec.ExecTransaction((conn, tran) =>
            {
                string sql1 = "select count(1) from td_pos_1 ";
                // A non-empty td_pos_1 in the target database empties all six target tables.
                // td_ls_1c is then 0, so the size trim below cannot fire on that run.
                if (conn.Count(sql1, null, tran) > 0)
                {
                    conn.Execute("delete from td_pos_1 ");
                    conn.Execute("delete from td_pos_2");
                    conn.Execute("delete from td_pos_sk");
                    conn.Execute("delete from td_ls_1c");
                    conn.Execute("delete from td_ls_2c");
                    conn.Execute("delete from td_ls_skc");
                }
                //获取小票临时数据库，单据数量
                sql1 = "select count(1) from td_ls_1c ";

                // The trim removes 1000 bills per call, once. For example, 300001 bills drop to
                // 299001 before the new rows are added, so the count can stay above 300000.
                // Without ORDER BY, SQLite decides which 1000 are taken.
                if (conn.Count(sql1, null, tran) > 300000)
                {
                    conn.Execute("delete from td_id_tmp");
                    conn.Execute("insert into td_id_tmp (id) select id from td_ls_1c  LIMIT 0,1000");
                    conn.Execute("delete from td_ls_1c where exists(select 1 from td_id_tmp where td_id_tmp.id=td_ls_1c.id)");
                    conn.Execute("delete from td_ls_2c where exists(select 1 from td_id_tmp where td_id_tmp.id=td_ls_2c.id_bill)");
                    conn.Execute("delete from td_ls_skc where exists(select 1 from td_id_tmp where td_id_tmp.id=td_ls_skc.id_bill)");
                    conn.Execute("delete from td_id_tmp");
                }

                //小票临时数据库插入数据
                conn.BatchInsert(ls1, 500, tran);
                conn.BatchInsert(ls2, 500, tran);
                conn.BatchInsert(lssk, 500, tran);
            }, System.Data.IsolationLevel.ReadCommitted);
        }

        public List<Td_Ls_1c> GetList(object param)
        {   
            return QueryList<Td_Ls_1c>(param).ToList();
        }
        public int GetCount(object param)
        {
            return base.Count(param);
        }

        public List<Td_Ls_1c> GetList1(string param)
        {
            // Matches dh values ending with param; % and _ in param stay wildcards.
            string sql = "select * from td_ls_1c where dh like '%" + SqlText.Escape(param) + "'"; 
            return QueryList<Td_Ls_1c>(sql).ToList();
        }


        public int GetlsCount(string id, string dh)
        {
            int count = 0;
            string sql = "select 1 from td_ls_1 where dh = '" + SqlText.Escape(dh) + "' or id = '" + SqlText.Escape(id) + "'";
            count += base.Count(sql);

            // Returns as soon as the live table gives a positive result, so the c table adds to
            // count only when the live result is 0.
            if (count > 0)
                return count;

            sql = "select 1 from td_ls_1c where dh = '" + SqlText.Escape(dh) + "' or id = '" + SqlText.Escape(id) + "'";
            count += base.Count(sql);
            return count;
        }
    }
}
