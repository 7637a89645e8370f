/*
 * Reads and moves sales bills in the bill SQLite database. It keeps three table sets side by side:
 * live tables, *_tmp staging tables and *c tables. Each set holds head rows (td_ls_1) plus the
 * td_ls_2 and td_ls_sk rows that point to a head by id_bill. The batch path first clears staging.
 * It then stages heads up to a cutoff and stages the lines and payments joined to those heads,
 * then totals them. Next it copies staging into the c tables, replacing rows with the same id, and
 * deletes every live row whose id now exists in a c table. A per-bill path does the same for one
 * id. Ids written to td_sendwxmessage are left out of GetHyXf's results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SQLite;
using System.Data;
using JalriMex.EDI.Model;
using JalriMex.EDI.Utility;

namespace JalriMex.EDI.DAL
{
    public class BillDbDAL : BaseDAL
    {

        /// <summary>
        /// One SQLiteDAL per instance, bound to Data\yposbill.db under the application base
        /// directory; every method here runs its SQL through it.
        /// </summary>
        private SQLiteDAL DAL = new SQLiteDAL(AppDomain.CurrentDomain.BaseDirectory + "Data\\yposbill.db");

        #region

        /// <summary>
        /// Returns td_ls_skc rows whose head in td_ls_1c has rq between rq_b and rq_e, both ends
        /// inclusive. The WHERE equality throws away the rows the LEFT JOIN left unmatched, so
        /// payments with no td_ls_1c head are never returned.
        /// </summary>
        public DataTable GetSkcTable(string rq_b, string rq_e)
        {
            string sql = @"
                    select td_ls_skc.* 
                    from td_ls_skc 
                    left join td_ls_1c 
                    on td_ls_1c.id = td_ls_skc.id_bill 
                    where td_ls_skc.id_bill=td_ls_1c.id 
                    and td_ls_1c.rq>=@rq_b 
                    and td_ls_1c.rq<=@rq_e";
            return DAL.GetDataTable(sql, new SQLiteParameter("@rq_b", rq_b), new SQLiteParameter("@rq_e", rq_e));
        }

        /// <summary>
        /// Both bounds are inclusive, and the whole td_ls_1c head row is returned.
        /// </summary>
        public DataTable GetLs1Table(string rq_b, string rq_e)
        {
            string sql = @"
                    select * from td_ls_1c 
                    where td_ls_1c.rq>=@rq_b 
                    and td_ls_1c.rq<=@rq_e";
            return DAL.GetDataTable(sql, new SQLiteParameter("@rq_b", rq_b), new SQLiteParameter("@rq_e", rq_e));
        }

        /// <summary>
        /// Same filter as GetSkcTable, applied to the td_ls_2c lines.
        /// </summary>
        public DataTable GetLs2Table(string rq_b, string rq_e)
        {
            string sql = @"
                    select td_ls_2c.* 
                    from td_ls_2c left join td_ls_1c 
                    on td_ls_1c.id = td_ls_2c.id_bill 
                    where td_ls_2c.id_bill=td_ls_1c.id 
                    and td_ls_1c.rq>=@rq_b 
                    and td_ls_1c.rq<=@rq_e";
            return DAL.GetDataTable(sql, new SQLiteParameter("@rq_b", rq_b), new SQLiteParameter("@rq_e", rq_e));

        }

        public DataTable GetVTdLsSk(string id_bill)
        {
            // Totals je per id_pay for one bill, once over td_ls_sk and once over td_ls_skc, and
            // counts a null je as 0; flag_type comes back empty. UNION drops rows that are
            // identical in both halves: if P1 totals 15 in both tables, one row remains, but
            // totals of 15 and 20 give two rows for P1. A bill with no payment rows gives an empty
            // table.
            string sql = "SELECT SUM(ifnull(a.je,0)) je_czk,'' flag_type,a.id_pay id_pay\r\n                            FROM td_ls_sk a\r\n                            WHERE a.id_bill = @id_bill GROUP BY a.id_pay\r\n                            union\r\n                            SELECT SUM(ifnull(a.je,0)) je_czk,'' flag_type,a.id_pay id_pay\r\n                            FROM td_ls_skc a\r\n                            WHERE a.id_bill = @id_bill GROUP BY a.id_pay";
            return DAL.GetDataTable(sql, new SQLiteParameter("@id_bill", id_bill));
        }

        //发送消息机制 发送完成后，写入额外的一张表中，方便做判断。
        public int AddSendWxMessage(string id)
        {
            // Records the bill id in td_sendwxmessage. GetHyXf leaves out every id found there, so
            // after this call the bill stops appearing in its results. Returns the inserted row
            // count.
            string strsql = "insert into td_sendwxmessage values(@id)";
            return DAL.ExecuteNonQuery(strsql, new SQLiteParameter("@id", id));
        }

        public DataTable GetHyXf(string rq_b, string rq_e)
        {
            // Lists bills from both td_ls_1 and td_ls_1c that have rq in the inclusive range, a
            // non-null id_hy and a bz other than '次卡消费', and whose id is not yet in
            // td_sendwxmessage. The union needs both tables to share one column layout. A null bz
            // fails the != test in SQL, so those rows are left out too. A bill that is identical
            // in both tables shows up once, and name is always empty.
            string sql = "select a.id, a.id_hy id_hy, a.je_ys, a.jf_yd_mxtotal,'' name " +
                           "from (select * from td_ls_1 union  " +
                           "select * from td_ls_1c) a " +
                           "where id_hy is not null and bz!='次卡消费' " +
                           "and a.rq  >= @rq_b " +
                           "and a.rq <= @rq_e " +
                           "and not exists (select 1 from td_sendwxmessage b where a.id = b.id)";
            return DAL.GetDataTable(sql, new SQLiteParameter("@rq_b", rq_b), new SQLiteParameter("@rq_e", rq_e));
        }

        public int GetLs1Count(string datetime)
        {
            // Counts live heads with rq at or before datetime. These are the same rows AddLs1Tmp
            // stages when pagesize is 0.
            string sql = "select count(1) from td_ls_1 where rq <= @datetime";
            return Convert.ToInt32(DAL.ExecuteScalar(sql, new SQLiteParameter("@datetime", datetime)));
        }

        /// <summary>
        /// 删除临临时表数据
        /// </summary>
        /// <returns></returns>
        public int DeleteDataTmp()
        {
            // Empties all three staging tables so that the next AddLs1Tmp starts from nothing.
            // Rows staged in an earlier run would otherwise be copied again by DeleteAddTmpTable.
            string sql_del = "delete from td_ls_sk_tmp;delete from td_ls_2_tmp;delete from td_ls_1_tmp;";
            return DAL.ExecuteNonQuery(sql_del);
        }

        /// <summary>
        /// 添加主表数据到临时表
        /// </summary>
        /// <param name="pagesize">上传数据的大小</param>
        /// <returns></returns>
        public int AddLs1Tmp(string datetime, int pagesize = 0)
        {
            string sql = string.Empty;
            // A pagesize of 0 stages every head with rq <= datetime. Any other value adds LIMIT
            // 0,pagesize, so 500 gives 'LIMIT 0,500'. There is no ORDER BY, so SQLite decides
            // which rows come first.
            if (pagesize == 0)
            {
                sql = " insert into td_ls_1_tmp select * from td_ls_1 where td_ls_1.rq <= @datetime;";
            }
            else
            {
                sql = string.Format(" insert into td_ls_1_tmp select  * from td_ls_1 where td_ls_1.rq <= @datetime LIMIT 0,{0};", pagesize);
            }
            Log.Debug(string.Format("     插入数据到临时表 {0}", sql));
            return DAL.ExecuteNonQuery(sql, new SQLiteParameter("@datetime", datetime));
        }

        /// <summary>
        /// 添加 td_ls_sk 表数据到临时表
        /// </summary>
        /// <returns></returns>
        public int AddSkTmp()
        {
            // Stages only the payments whose id_bill matches a head already in td_ls_1_tmp, so
            // AddLs1Tmp must run first; when td_ls_1_tmp is empty, nothing is staged.
            string sql = "insert into td_ls_sk_tmp select td_ls_sk.* from td_ls_sk,td_ls_1_tmp where td_ls_sk.id_bill=td_ls_1_tmp.id;";
            Log.Debug(string.Format("     插入数据到临时表 {0}", sql));
            return DAL.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 添加清单表td_ls_2数据到临时表
        /// </summary>
        /// <returns></returns>
        public int AddLs2Tmp()
        {
            // Like AddSkTmp, this picks rows by joining to td_ls_1_tmp, so the heads must be
            // staged first.
            string sql = "insert into td_ls_2_tmp select td_ls_2.* from td_ls_2,td_ls_1_tmp where td_ls_2.id_bill=td_ls_1_tmp.id;";
            Log.Debug(string.Format("     插入数据到临时表 {0}", sql));
            return DAL.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 获取订单获取所有合做订单总额
        /// </summary>
        /// <returns></returns>
        public DataTable GetLs1TmpTotal()
        {
            // Returns one row holding the sums of je_mxtotal and je_ys over the staged heads. When
            // staging is empty, that row holds DBNull values, not 0.
            string strWhere = "select sum(je_mxtotal), sum(je_ys) from td_ls_1_tmp;";
            return DAL.GetDataTable(strWhere);
        }

        /// <summary>
        /// 获取清单表td_ls_2数据总合
        /// </summary>
        /// <returns></returns>
        public DataTable GetLs2TmpTotal()
        {
            // One row with the sum of je over the staged lines; the value is DBNull when
            // td_ls_2_tmp is empty.
            string strWhere = "select sum(je) from td_ls_2_tmp;";
            return DAL.GetDataTable(strWhere);
        }

        /// <summary>
        /// 获取付款表数据总合
        /// </summary>
        /// <returns></returns>
        public DataTable GetSkTmpTotal()
        {
            // One row with the sum of je over the staged payments; the value is DBNull when
            // td_ls_sk_tmp is empty.
            string strWhere = "select sum(je) from td_ls_sk_tmp;";
            return DAL.GetDataTable(strWhere);
        }

        /// <summary>
        /// 获取临时表数据
        /// </summary>
        /// <param name="table_name"></param>
        /// <returns></returns>
        public DataTable GetTmpDataTable(string table_name)
        {
            // Appends the _tmp suffix, so passing 'td_ls_2' reads td_ls_2_tmp.
            string sql = string.Format("select * from {0}_tmp", table_name);
            return DAL.GetDataTable(sql);
        }

        /// <summary>
        /// 删除于订单表中重复的表，并将所有数据插入到订单表中
        /// </summary>
        /// <returns></returns>
        public int DeleteAddTmpTable()
        {
            // Works through payments, then lines, then heads. For each, it first deletes the c
            // rows whose id is also staged and then inserts every staged row, so a restaged row
            // replaces its earlier c copy instead of adding a second one. The insert uses select
            // *, so each _tmp table must match its c table column for column. All six statements
            // go out as one command, and the result is the count that call reports.
            string sql_sk_del = "delete from td_ls_skc where exists(select * from td_ls_sk_tmp where td_ls_sk_tmp.id=td_ls_skc.id);";
            string sql_sk_add = "insert into td_ls_skc select * from td_ls_sk_tmp;";

            string sql_2_del = "delete from td_ls_2c where exists(select * from td_ls_2_tmp  where  td_ls_2_tmp.id=td_ls_2c.id);";
            string sql_2_add = "insert into td_ls_2c select * from  td_ls_2_tmp;";

            string sql_1_del = "delete from td_ls_1c where exists(select * from td_ls_1_tmp  where  td_ls_1_tmp.id=td_ls_1c.id);";
            string sql_1_add = "insert into td_ls_1c select * from  td_ls_1_tmp;";
            return DAL.ExecuteNonQuery(sql_sk_del + sql_sk_add + sql_2_del + sql_2_add + sql_1_del + sql_1_add);
        }

        /// <summary>
        /// 删除存在于订单表中重复的数据
        /// </summary>
        /// <returns></returns>
        public int DeleteLs1ExistsTmp()
        {
            // Deletes live heads whose id now exists in td_ls_1c; only heads already copied by
            // DeleteAddTmpTable are removed.
            string sql = "delete from td_ls_1 where exists(select 1 from td_ls_1c where td_ls_1c.id = td_ls_1.id);";
            return DAL.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 删除存在于清单表中重复的数据
        /// </summary>
        /// <returns></returns>
        public int DeleteLs2ExistsTmp()
        {
            // Deletes live lines whose id now exists in td_ls_2c.
            string sql = "delete from td_ls_2 where exists(select 1 from td_ls_2c where td_ls_2c.id = td_ls_2.id);";
            return DAL.ExecuteNonQuery(sql);
        }

        /// <summary>
        /// 删除存在于付款表中重复的数据
        /// </summary>
        /// <returns></returns>
        public int DeleteSkExistsTmp()
        {
            // Deletes live payments whose id now exists in td_ls_skc.
            string sql = "delete from td_ls_sk where exists(select 1 from td_ls_skc where td_ls_skc.id = td_ls_sk.id);";
            return DAL.ExecuteNonQuery(sql);
        }

        public void CheckLs()
        {
            // Finds live heads that have no td_ls_2 rows and no td_ls_sk rows, and logs each one's
            // dh. A head is deleted from td_ls_1 only when exactly one td_ls_1c row has its id, so
            // heads that have not been copied yet stay in place.
            string sqlStr = "select id,dh from td_ls_1 where id not in (select id_bill from td_ls_2) and id not in (select id_bill from td_ls_sk)";
            DataTable dt = DAL.GetDataTable(sqlStr);
            if (dt.Rows.Count == 0)
            {
                return;
            }
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                Log.Info("异常单据 dh:" + dt.Rows[i]["dh"]);
                string sqlStr2 = "select id from td_ls_1c where id =@id";
                DataTable dtC = DAL.GetDataTable(sqlStr2, new SQLiteParameter("@id", dt.Rows[i]["id"]));
                if (dtC.Rows.Count == 1)
                {
                    Log.Info("dh:" + dt.Rows[i]["dh"] + "存在于C表");
                    string sqlStr3 = "delete from td_ls_1 where id=@id;";
                    if (DAL.ExecuteNonQuery(sqlStr3, new SQLiteParameter("@id", dt.Rows[i]["id"])) > 0)
                    {
                        Log.Info("删除异常单据 dh:" + dt.Rows[i]["dh"]);
                    }
                }
            }
        }

        /// <summary>
        /// 获取LS1 总数
        /// </summary>
        /// <returns></returns>
        public int GetLs1Count()
        {
            // Counts all live heads, with no rq cutoff, unlike the overload that takes datetime.
            string sql = "select count(1) from td_ls_1";
            return Convert.ToInt32(DAL.ExecuteScalar(sql));
        }

        /// <summary>
        /// 获取临时单据表
        /// </summary>
        /// <returns></returns>
        public List<Td_Ls_1> GetLs1()
        {
            // Maps every live head row to Td_Ls_1 through QueryList.
            string sql = "select * from td_ls_1";
            return DAL.QueryList<Td_Ls_1>(sql).ToList();
        }

        /// <summary>
        /// 获取清单表
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns></returns>
        public List<Td_Ls_2> GetLs2(string id_bill)
        {
            // Live lines of one bill mapped to Td_Ls_2; GetLs2c reads the same from td_ls_2c.
            string sql = string.Format("select * from td_ls_2 where id_bill = '{0}'", id_bill);
            return DAL.QueryList<Td_Ls_2>(sql).ToList();
        }

        /// <summary>
        /// 获取付款表
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns></returns>
        public List<Td_Ls_Sk> GetLsSk(string id_bill)
        {
            // Live payments of one bill mapped to Td_Ls_Sk; GetLsSkc reads the same from
            // td_ls_skc.
            string sql = string.Format("select * from td_ls_sk where id_bill = '{0}'", id_bill);
            return DAL.QueryList<Td_Ls_Sk>(sql).ToList();
        }

        /// <summary>
        /// 获取临时单据表
        /// </summary>
        /// <returns></returns>
        public List<Td_Ls_1> GetLs1c(string rq_b, string rq_e)
        {
            // Heads from td_ls_1c with rq in the inclusive range rq_b to rq_e, mapped to the same
            // Td_Ls_1 type as the live heads.
            string sql = "select * from td_ls_1c where rq>='" + rq_b + "' and rq<='" + rq_e + "'";
            return DAL.QueryList<Td_Ls_1>(sql).ToList();
        }

        /// <summary>
        /// 获取清单表
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns></returns>
        public List<Td_Ls_2> GetLs2c(string id_bill)
        {
            string sql = string.Format("select * from td_ls_2c where id_bill = '{0}'", id_bill);
            return DAL.QueryList<Td_Ls_2>(sql).ToList();
        }

        /// <summary>
        /// 获取付款表
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns></returns>
        public List<Td_Ls_Sk> GetLsSkc(string id_bill)
        {
            string sql = string.Format("select * from td_ls_skc where id_bill = '{0}'", id_bill);
            return DAL.QueryList<Td_Ls_Sk>(sql).ToList();
        }

        /// <summary>
        /// 删除于订单表中重复的表，并将所有数据插入到订单表中
        /// </summary>
        /// <returns></returns>
        public bool DeleteAddTmpTable(string id)
        {
            // Refreshes the c copy of one bill from the live tables. Its c payments, lines and
            // head are deleted, then the live rows for that id are inserted, and all six
            // statements share one @id parameter. Returns true when any statement changed a row.
            // Deleting an old c copy therefore counts as true even when the bill is gone from the
            // live tables.
            string sql_sk_del = "delete from td_ls_skc where id_bill=@id;";
            string sql_sk_add = "insert into td_ls_skc select * from td_ls_sk where id_bill =@id;";
            string sql_2_del = "delete from td_ls_2c where id_bill=@id;";
            string sql_2_add = "insert into td_ls_2c select * from  td_ls_2 where id_bill =@id;";
            string sql_1_del = "delete from td_ls_1c where id=@id;";
            string sql_1_add = "insert into td_ls_1c select * from  td_ls_1 where id =@id;";
            return DAL.ExecuteNonQuery(sql_sk_del + sql_sk_add + sql_2_del + sql_2_add + sql_1_del + sql_1_add, new SQLiteParameter("@id", id)) > 0;
        }

        /// <summary>
        /// 删除存在于订单表重复的数据
        /// </summary>
        /// <returns></returns>
        public bool DeleteLs1ExistsTmp(string id)
        {
            // Removes one bill from the live tables only after checking that its head is in
            // td_ls_1c. If the head is not there, the method logs and returns false and the bill
            // stays for a later retry. The head, lines and payments are then deleted in one
            // command, and true means at least one row was removed.
            var sr = "select * from td_ls_1c where id='" + id + "';";
            if (DAL.QueryList<Td_Ls_1>(sr).ToList().Count == 0)
            {
                Log.Info("移除临时单据表前检查C表数据不存在," + id + ",暂不移除,等待重试");
                return false;
            }
            string sql_1_del = "delete from td_ls_1 where id =@id;";
            string sql_2_del = "delete from td_ls_2 where id_bill =@id;";
            string sql_3_del = "delete from td_ls_sk where id_bill =@id;";
            return DAL.ExecuteNonQuery(sql_1_del + sql_2_del + sql_3_del, new SQLiteParameter("@id", id)) > 0;
        }

        public int check_isload(string id)
        {
            // Returns how many td_noload_ls rows carry this id; 0 means the id is not listed
            // there.
            string checksql = "select count(1) from td_noload_ls where id =@id";
            return Convert.ToInt32(DAL.ExecuteScalar(checksql, new SQLiteParameter("@id", id)));
        }


        #endregion
    }
}
