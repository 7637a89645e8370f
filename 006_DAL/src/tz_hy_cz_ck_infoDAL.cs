/*
 * Reads, inserts and deletes tz_hy_cz_ck_info rows through BaseDAL helpers. Get passes a null
 * condition and "*" to QueryList, and Delete removes every row sharing the given id_bill.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class tz_hy_cz_ck_infoDAL : BaseDAL<Model.tz_hy_cz_ck_info>
    {
        public tz_hy_cz_ck_infoDAL(Model.Enums.FlagDbType type) : base(type) { }

        /// <summary>
        /// 获取所有
        /// </summary>
        /// <returns></returns>
        public List<Model.tz_hy_cz_ck_info> Get()
        {
            return QueryList<Model.tz_hy_cz_ck_info>((object)null, null, "*").ToList();
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Add(Model.tz_hy_cz_ck_info model)
        {
            return base.Insert(model);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id_bill"></param>
        /// <returns></returns>
        public bool Delete(string id_bill)
        {
            var sql = "delete from tz_hy_cz_ck_info where id_bill=@id_bill";
            // Returns true when ExecTransaction reports more than zero affected rows, and false
            // when no row had that id_bill.
            return base.ExecTransaction(sql, new { id_bill }) > 0;
        }

    }
}
