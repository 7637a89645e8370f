/*
 * Reads tb_hy_timecard rows visible to one shop, newest rq_create first, at three levels of
 * filtering; it also inserts cards and counts them.
 */
using Dapper;
using Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_Hy_TimeCardDAL : BaseDAL<Model.Tb_Hy_TimeCard>
    {
        public Tb_Hy_TimeCardDAL(Model.Enums.FlagDbType type) : base(type)
        {

        }

        public long Add(Tb_Hy_TimeCard user)
        {
            return this.Insert(user);
        }

        public int GetCount()
        {
            return this.Count(null);
        }
        public List<Tb_Hy_TimeCard> GetList(string id_shop)
        {
            // A card is visible when its id_shop is null, empty, 0 or equal to id_shop. This
            // variant also drops deleted cards and those with flag_nosale 1, while a null
            // flag_nosale is kept.
            var sql = string.Format("select * from tb_hy_timecard where flag_delete =0 and (flag_nosale!=1 or flag_nosale is null  ) and (id_shop is null or id_shop='' or id_shop=0 or id_shop ='" + SqlText.Escape(id_shop) + "') order by rq_create desc");
            return this.QueryList<Model.Tb_Hy_TimeCard>(sql).ToList();
        }
        public List<Tb_Hy_TimeCard> GetList1(string id_shop)
        {
            // Same as GetList, but cards with flag_nosale 1 stay in.
            var sql = string.Format("select * from tb_hy_timecard where flag_delete =0   and (id_shop is null or id_shop='' or id_shop=0 or id_shop ='" + SqlText.Escape(id_shop) + "') order by rq_create desc");
            return this.QueryList<Model.Tb_Hy_TimeCard>(sql).ToList();
        }
        public List<Tb_Hy_TimeCard> GetListAll(string id_shop)
        {
            // Only the shop filter applies here, so deleted cards are returned as well.
            var sql = string.Format("select * from tb_hy_timecard where (id_shop is null or id_shop='' or id_shop=0 or id_shop ='" + SqlText.Escape(id_shop) + "')  order by rq_create desc");
            return this.QueryList<Model.Tb_Hy_TimeCard>(sql).ToList();
        }

    }
}
