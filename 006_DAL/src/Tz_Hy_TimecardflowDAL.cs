/*
 * Records time-card flow in Tz_Hy_Timecardflow and reads it per id_lsjb, split by bm_djlx.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tz_Hy_TimecardflowDAL : BaseDAL<Model.Tz_Hy_Timecardflow>
    {
        public Tz_Hy_TimecardflowDAL(Model.Enums.FlagDbType type) : base(type) { }
        /// <summary>
        /// 添加
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public int Add(Model.Tz_Hy_Timecardflow model)
        {
            return base.Insert(model);
        }

        /// <summary>
        /// 获取时间卡列表
        /// </summary>
        /// <param name="id_lsjb"></param>
        /// <returns></returns>
        public List<Model.Tz_Hy_Timecardflow> GetList(string id_lsjb)
        {
            // Returns only rows with bm_djlx HY060 or HY030; the HYLEVEL rows are read by
            // GetList_hylevel.
            var where = @"where id_lsjb=@id_lsjb and   bm_djlx in('HY060','HY030')";
            var sql = $"select * from Tz_Hy_Timecardflow {where}";
            return QueryList<Model.Tz_Hy_Timecardflow>(sql, new { id_lsjb }).ToList();
        }

        /// <summary>
        /// 升级记录
        /// </summary>
        /// <param name="id_lsjb"></param>
        /// <returns></returns>
        public List<Model.Tz_Hy_Timecardflow> GetList_hylevel(string id_lsjb)
        {
            // The bm_djlx value is the text of Enums.FlagDjlx.HYLEVEL, joined into the statement,
            // while id_lsjb stays a parameter.
            var where = @"where id_lsjb=@id_lsjb and   bm_djlx = '"+ Enums.FlagDjlx.HYLEVEL + "'";
            var sql = $"select * from Tz_Hy_Timecardflow {where}";
            return QueryList<Model.Tz_Hy_Timecardflow>(sql, new { id_lsjb }).ToList();
        }

    }
}
