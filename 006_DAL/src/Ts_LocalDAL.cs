/*
 * Stores local system parameters in ts_local, treating bm as the key. Every add first deletes the
 * rows with the same bm and then inserts, both in one ExecTransaction callback that shares conn
 * and tran. The two clear methods delete either the dzc_is_link row or the whole table.
 */
using Dapper;
using Model;
using static Model.Enums;
using System.Collections.Generic;
using System.Linq;


namespace DAL
{
    /// <summary>
    /// 系统参数本地表操作
    /// </summary>
    public class Ts_LocalDAL : BaseDAL<Model.Ts_Local>
    {
        public Ts_LocalDAL(FlagDbType type) : base(type) { }

        public int Add(Ts_Local model)
        {
            // res is set inside the callback and stays 0 if the callback never reaches the insert.
            int res = 0;

            ExecTransaction((conn, tran) =>
            {
                var sql = "delete from ts_local where bm ='" + model.bm + "'";
                conn.Delete(sql, tran);

                res = conn.Insert(model, tran);
            });

            return res;
        }

        public int Add(List<Ts_Local> list)
        {
            int res = 0;

            ExecTransaction((conn, tran) =>
            {
                foreach (var model in list)
                {
                    // All deletes run before the batch insert, so two list entries with the same
                    // bm both end up stored.
                    var sql = "delete from ts_local where bm ='" + model.bm + "'";
                    conn.Delete(sql, tran);
                }
                // Rows are inserted 500 per batch on the same transaction, and the combined count
                // is returned.
                res = conn.BatchInsert(list, 500,tran);
            });

            return res;
        }

        public List<Model.Ts_Local> Get()
        {
            var sql = string.Format(@"select * from ts_local");
            return QueryList<Model.Ts_Local>(sql, null).ToList();
        }
        /// <summary>
        /// 清空电子秤连接参数值
        /// </summary>
        /// <returns></returns>
        public bool ClearJJC()
        {
            bool res = false;

            ExecTransaction((conn, tran) =>
            {
                var sql = "delete from ts_local where bm = 'dzc_is_link'";
                res = conn.Delete(sql, tran);
            });
            return res;
        }

        /// <summary>
        /// 清空ts_Local表
        /// </summary>
        /// <returns></returns>
        public bool ClearTsLocal()
        {
            bool res = false;

            ExecTransaction((conn, tran) =>
            {
                // With no where clause, this removes every parameter row.
                var sql = "delete from ts_local ";
                res = conn.Delete(sql, tran);
            });
            return res;
        }
    }
}
