/*
 * Reads promotion rows from tb_promote, each method building SQL text and handing it with named
 * parameters to the inherited QueryList or Count helpers. Get, GetByid_sp and Get1 share one
 * filter: style 'dp', preferential 'tj', flag_stop and flag_delete 0, and at least one
 * tb_promote_shop row for the same id_bill whose id_shop is '0' or the caller's shop. They differ
 * only in the time window. Get uses the current moment, GetByid_sp uses a caller-supplied date and
 * time, and Get1 checks only the end date.
 */
using Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    /// <summary>
    /// 促销方案
    /// </summary>
    public class Tb_PromoteDAL : BaseDAL<Model.Tb_Promote>
    {
        public Tb_PromoteDAL(Model.Enums.FlagDbType type) : base(type) { }

        public List<Model.Tb_Promote> Get(string id_shop)
        {
            // The current moment is formatted as "yyyy-MM-dd HH:mm:ss" and spliced into the text
            // as {0}. The promotion must satisfy day_b <= now <= day_e, with both ends inclusive.
            var sql =string.Format(@" select b.id_object,b.result_1 as dj,day_b,day_e,time_b,time_e from tb_promote b 
 where b.style = 'dp'  and b.preferential = 'tj'  and b.flag_stop = 0 and b.flag_delete = 0 
 and exists(select id_bill from tb_promote_shop where id_bill = b.id_bill  and (id_shop = '0' or id_shop = @id_shop))
 and  b.day_b <= '{0}'  and b.day_e>= '{0}'", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            // Only id_shop is bound as @id_shop. A promotion linked to shop '0' is returned for
            // every shop.
            return QueryList<Model.Tb_Promote>(sql, new { id_shop }).ToList();
        }

        /// <summary>
        /// 获取本地有促销的商品信息
        /// </summary>
        /// <returns></returns>
        public List<Model.Tb_Promote> GetByid_sp(string id_shop, string id_sp, PromoteTime date)
        {
            // Here {0} is date.date, checked against day_b and day_e, and {1} is date.time,
            // checked against time_b and time_e, all inclusive. The b.id_object=@id_sp test sits
            // inside EXISTS but refers to the outer row, so it limits results to that one id_sp.
            var sql = string.Format(@" select b.id_object,b.result_1 as dj,day_b,day_e,time_b,time_e from tb_promote b 
 where b.style = 'dp'  and b.preferential = 'tj'  and b.flag_stop = 0 and b.flag_delete = 0 
 and exists(select id_bill from tb_promote_shop where id_bill = b.id_bill and (id_shop = '0' or id_shop = @id_shop) and b.id_object=@id_sp)
 and  b.day_b <= '{0}'  and b.day_e>= '{0}'
  and time_b <= '{1}'  AND   time_e >= '{1}'", date.date, date.time);

            return QueryList<Model.Tb_Promote>(sql, new { id_shop, id_sp }).ToList();
        }

        public List<Model.Tb_Promote_Query> Search(string rqBegin, string rqEnd)
        {
            // Overlap test: a promotion is kept when day_b <= rqEnd and day_e >= rqBegin, so one
            // ending before rqBegin is dropped. flag_stop is not checked here. The LEFT JOIN keeps
            // promotions with no matching tb_shopsp row, whose product columns come back null.
            var sql = string.Format(@"  SELECT p.*,s.mc as mc_sp,s.gg,s.zjm,s.bm  FROM tb_promote p LEFT JOIN tb_shopsp s on p.id_object=s.id_sp where  p.flag_delete =0 and  p.day_b <= @rqEnd  and p.day_e>= @rqBegin and (p.zh_group='A' or p.zh_group='B' or p.zh_group='C') ");
            
            return QueryList<Model.Tb_Promote_Query>(sql, new { rqBegin, rqEnd }).ToList();
        }

        /// <summary>
        /// 获取还没有失效本地有促销的商品信息
        /// </summary>
        /// <returns></returns>
        public List<Model.Tb_Promote> Get1(string id_shop)
        {
            // Without the day_b check, promotions that have not started yet are also returned, as
            // long as day_e has not passed.
            var sql = string.Format(@" select b.id_object,b.result_1 as dj,day_b,day_e,time_b,time_e from tb_promote b 
 where b.style = 'dp'  and b.preferential = 'tj'  and b.flag_stop = 0 and b.flag_delete = 0 
 and exists(select id_bill from tb_promote_shop where id_bill = b.id_bill  and (id_shop = '0' or id_shop = @id_shop))
 and    b.day_e>= '{0}'", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));

            return QueryList<Model.Tb_Promote>(sql, new { id_shop }).ToList();
        }

        public Tb_Promote GetByIDBill(string id_bill)
        {
            var sql = string.Format(@" select * from tb_promote  where id_bill=@id_bill");
            // Returns null when no row has this id_bill.
            return QueryList<Model.Tb_Promote>(sql, new { id_bill }).FirstOrDefault();
        }

        /// <summary>
        /// 获取赞送商品数量
        /// </summary>
        /// <returns></returns>
        public int GetZsSpAny()
        {
            // Counts tb_promote_largess rows whose zs_group starts with "zs"; returns 0 when there
            // are none.
            var sql = string.Format(@" select count(1) from tb_promote_largess where zs_group like 'zs%'");
            return Count(sql, null);
        }
        /// <summary>
        /// 根据单号查询明细
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public List<Model.Tb_Promote> Getbyid(string id)
        {
            // Same query as GetByIDBill but returns every matching row, or an empty list.
            var sql = string.Format(@" select * from tb_promote where id_bill =@id");
            return QueryList<Model.Tb_Promote>(sql, new { id }).ToList();
        }
    }
}
