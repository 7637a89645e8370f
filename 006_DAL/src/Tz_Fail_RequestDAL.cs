/*
 * Keeps failed requests in Tz_Fail_Request for later retries. Rows are added, read back while
 * trycount is below a limit, given a new trycount, and deleted by id.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    /// <summary>
    /// 请求失败
    /// </summary>
    public class Tz_Fail_RequestDAL : BaseDAL<Model.Tz_Fail_Request>
    {
        public Tz_Fail_RequestDAL(Model.Enums.FlagDbType type) : base(type) { }

        /// <summary>
        /// 获取重试次数未达上限的请求
        /// </summary>
        /// <returns></returns>
        public List<Model.Tz_Fail_Request> Get(int max_trycount)
        {
            // The limit is strict: with max_trycount 3, rows with trycount 0, 1 and 2 come back.
            // Get_type runs the same statement.
            return QueryList<Model.Tz_Fail_Request>(string.Format(@"select * from Tz_Fail_Request where trycount<{0}",max_trycount), null).ToList();
        }
        /// <summary>
        /// 获取重试次数未达上限的请求
        /// </summary>
        /// <returns></returns>
        public List<Model.Tz_Fail_Request> Get_type(int max_trycount)
        {
            return QueryList<Model.Tz_Fail_Request>(string.Format(@"select * from Tz_Fail_Request where trycount<{0}", max_trycount), null).ToList();
        }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Add(Model.Tz_Fail_Request model)
        {
            return base.Insert(model);
        }

        /// <summary>
        /// 删除
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public bool Delete(string id)
        {
            var sql = "delete from tz_fail_request where id='"+ id + "'";
            return base.Delete(sql);
        }
        /// <summary>
        /// 更新
        /// </summary>
        /// <param name="id"></param>
        /// <param name="trycount"></param>
        /// <returns></returns>
        public bool update(string id,int trycount)
        {
            // Sets trycount to the given value rather than adding to it, so the caller passes the
            // new count. The statement runs through base.Delete, and that bool is returned.
            var sql = string.Format("update tz_fail_request set trycount ={0} where id='{1}'", trycount,id);
            return base.Delete(sql);
        }
    }
}
