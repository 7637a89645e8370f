/*
 * Records and queries ts_exception rows that flag bills. flag_type 0 marks td_pos_1 bills;
 * flag_type 1 and 2 rows are read separately; flag_solved 9 rows are left out of the
 * open-exception queries. Open exceptions whose bill already exists in td_ls_1 or td_ls_1c are
 * filtered out. Lookups and deletes take a bill id, which can match either id_bill or the
 * exception's own id.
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
    public class Ts_ExceptionDAL : BaseDAL<Model.Ts_Exception>
    {
       public Ts_ExceptionDAL(FlagDbType type) : base(type) { }

        /// <summary>
        /// 添加异常
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Add(Model.Ts_Exception model)
        {
            return base.Insert(model);
        }
        /// <summary>
        /// 获取所有异常单据
        /// </summary>
        /// <returns></returns>
        public List<Ts_Exception> Get()
        {
            string sql = string.Format("select * from ts_exception");
            return QueryList<Ts_Exception>(sql).ToList();
        }

        /// <summary>
        /// 获取小票销售页数的异常数量
        /// </summary>
         public int GetCount(string datebegin, string dateend)
        {
            // Counts rows created in the range with is_new_version=1 and flag_solved other than 9,
            // and only where the bill is in neither td_ls_1 nor td_ls_1c.
            string sql = string.Format("select count(1) from ts_exception where  rq_create>='" + SqlText.Escape(datebegin) + "' and rq_create<='" + SqlText.Escape(dateend) + "' and is_new_version=1 and flag_solved!=9   and id_bill not in (select id from td_ls_1)   and id_bill not in (select id from td_ls_1c)  ");
           return base.Count(sql);
        }

        /// <summary>
        /// 根据单据id获取异常
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns></returns>
        public Ts_Exception Get(string id_bill)
        {
            // The same value is tested against id_bill and id, so either kind of id finds the row.
            string sql = string.Format(@"select * from ts_exception 
                                        where id_bill ='" + SqlText.Escape(id_bill) + @"' 
                                        or id ='" + SqlText.Escape(id_bill) + "'");
            return QueryModel(sql, null);
        }

        /// <summary>
        /// 获取小票异常单据
        /// </summary>
        /// <param name="datebegin">开始日期</param>
        /// <param name="dateend">结束日期</param>
        /// <returns></returns>
        public List<Td_Pos_1> GetExceptionPos(string datebegin, string dateend, bool onlynewversion = false, string id_user = "")
        { 
            string newversion = "";
            string user = "";
            // Both optional filters are appended as SQL fragments; an empty string adds no
            // condition.
            if (onlynewversion)
            {
                newversion = " and is_new_version=1 ";
            }
            if (!string.IsNullOrEmpty(id_user))
            {
                user = " and  id_user='" + SqlText.Escape(id_user) + "'";
            }
            ExecTransaction((conn, tran) =>
            {
                // Before reading, type-0 exceptions whose bill no longer exists in td_pos_1 are
                // deleted, so calling this also changes ts_exception.
                conn.Execute("delete from ts_exception where id_bill not in (select id from td_pos_1) and flag_type=0", tran);
            }, System.Data.IsolationLevel.ReadCommitted);

            // Returns td_pos_1 heads that have an exception with flag_type 0 and flag_solved other
            // than 9, that are not yet in td_ls_1 or td_ls_1c, and whose rq falls within the
            // range.
            string sql = "select * from td_pos_1 where id in (select id_bill from ts_exception where (flag_solved!=9) and flag_type=0 " + newversion + ")and id not in (select id from td_ls_1) and id not in (select id from td_ls_1c) and rq>='" + SqlText.Escape(datebegin) + "' and  rq<='" + SqlText.Escape(dateend) + "' " + user;
            return QueryList<Td_Pos_1>(sql).ToList();

        }
        public List<Ts_Exception> Get_cz_ck(string datebegin, string dateend)
        {
            // Unsolved rows (flag_solved 0) of flag_type 1 or 2, filtered by rq_create.
            string sql = string.Format("select * from ts_exception where flag_solved = 0 and flag_type in ('1','2') and rq_create>='" + SqlText.Escape(datebegin) + "'and rq_create<='" + SqlText.Escape(dateend) + "'");
            return QueryList<Ts_Exception>(sql).ToList();
        }

        /// <summary>
        /// 异常重传时，修改条件
        /// </summary>
        public void updatets_exception_type(string id, int flag_solved)
        {
            // The update is run through QueryList, and its result is discarded.
            string sql = string.Format("update ts_exception set flag_solved ='{0}' where id_bill ='{1}' or id ='{2}'", flag_solved, SqlText.Escape(id), SqlText.Escape(id));
            QueryList<Td_Pos_1>(sql).ToList(); 
        }



        public bool Delete(string id_bill)
            {
            // Removes every exception for the bill; Delete_byid removes by the exception's own id.
            string sql = "delete from ts_exception where id_bill='" + SqlText.Escape(id_bill)+"'";
            return base.Delete(sql);
            }

        public bool Delete_byid(string id)
            {
            string sql = "delete from ts_exception where id='" + SqlText.Escape(id) + "'";
            return base.Delete(sql);

            }

    }
}
