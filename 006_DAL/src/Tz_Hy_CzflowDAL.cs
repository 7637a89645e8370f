/*
 * Records member top-up flow in tz_hy_czflow and reads it back by id_lsjb or by dh.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tz_Hy_CzflowDAL:BaseDAL<Model.Tz_Hy_Czflow>
    {
        public Tz_Hy_CzflowDAL(Model.Enums.FlagDbType type) : base(type) { }

        public int Add(Model.Tz_Hy_Czflow model)
        {
            // An existing row with the same dh and id_pay blocks the insert. Add then returns 0;
            // otherwise it returns the insert result.
            var sql = "select * from tz_hy_czflow where dh=@dh and id_pay =@id_pay ";
            var list=QueryList<Tz_Hy_Czflow>(sql, new { model.dh, model.id_pay }).ToList();

            int res = 0;
            if (list.Count == 0)
            {
                res = base.Insert(model);
            }
            return res;             
        }

        /// <summary>
        /// 获取
        /// </summary>
        /// <param name="id_lsjb"></param>
        /// <returns></returns>
        public List<Model.Tz_Hy_Czflow> GetList(string id_lsjb)
        {
            // Rows with flag_pay_type '3' are left out.
            var sql = "select * from tz_hy_czflow where id_lsjb=@id_lsjb and flag_pay_type!='3'";
           
            return QueryList<Tz_Hy_Czflow>(sql, new { id_lsjb }).ToList();
        }
        /// <summary>
        /// 查询单号对应的充值记录
        /// </summary>
        /// <returns></returns>
        public Tz_Hy_Czflow Get(string parm)
        {
            var sql =string.Format(@"select * from tz_hy_czflow where dh =@parm");
            // Returns the first row for the dh, or null when there is none.
            return QueryList<Tz_Hy_Czflow>(sql, new { parm }).FirstOrDefault();
        }
    }
}
