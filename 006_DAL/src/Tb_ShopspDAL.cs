/*
 * Data access for tb_shopsp and a few related tables, each method passing SQL and parameters to
 * BaseDAL helpers such as QueryList, QueryModel, Count, Insert, UpdatePart, ExecTransaction and
 * ExecuteScalar. Most listing queries drop rows with flag_delete other than 0 or flag_state '2' or
 * '9', and several LEFT JOIN tb_spfl to add path, mc_spfl and bm_spfl. The database type defaults
 * to sqlite. getSp_tj depends on that, because it probes sqlite_master before reading the
 * special-price columns.
 */
using Dapper;
using Model;
using static Model.Enums;
using System;
using System.Collections.Generic;
using System.Linq;


namespace DAL
{
    /// <summary>
    /// 门店商品表
    /// </summary>
    public class Tb_ShopspDAL : BaseDAL<Model.Tb_Shopsp>
    {
        public Tb_ShopspDAL(FlagDbType type = FlagDbType.sqlite) : base(type) { }

        public List<Tb_Shopsp> GetList(object param)
        {
            // The LEFT JOIN keeps products whose id_spfl matches no tb_spfl row; their path,
            // mc_spfl and bm_spfl are null.
            var sql = @"
            SELECT sp.*,sp.id, spfl.path,spfl.mc mc_spfl,spfl.bm bm_spfl
            FROM tb_shopsp sp
	            LEFT JOIN tb_spfl spfl ON sp.id_spfl = spfl.id";

            return QueryList<Tb_Shopsp>(sql, param, "").ToList();
        }

        public Tb_Shopsp GetItem(object param)
        {
            return QueryModel("select * from tb_shopsp", param);
        }

        public List<Tb_Shopsp> GetList1(object param)
        {
            return base.QueryList<Tb_Shopsp>("select * from tb_shopsp", param, "").ToList();
        }

        public int GetCount()
        {
            return Count();
        }

        public List<Tb_Shopsp> GetListByIdSpfl(object param, List<Tb_Spfl> spfls, string is_show_child = "0")
        {
            // When param is "-1", the category is ignored and the method returns every non-deleted
            // flag_type 2 row whose flag_state is not '2' or '9'; spfls and is_show_child are
            // ignored. A null param makes param?.ToString() null, so it takes the else branch,
            // where param + "" becomes "".
            if (param?.ToString() == "-1")
            {
                return QueryList<Tb_Shopsp>(@"
            SELECT sp.*,sp.id, spfl.path,spfl.mc mc_spfl,spfl.bm bm_spfl
            FROM tb_shopsp sp 
	            LEFT JOIN tb_spfl spfl ON sp.id_spfl = spfl.id
            WHERE sp.flag_type=2
                AND sp.flag_delete = 0 
                AND sp.flag_state not in ('2','9')
               ", null).ToList();
            }
            else
            {
                // ids starts with the category itself, so the IN list covers the parent plus each
                // child. Example: param 5, spfls with ids 7 and 8, is_show_child "1" gives ids
                // ["5","7","8"] and the condition sp.id_spfl in @ids, which Dapper expands into a
                // list.
                var ids = new List<string> { param + "" };
                string con = " sp.id_spfl = @id_spfl";
                // Children are added only when is_show_child is exactly "1" and spfls is
                // non-empty. Otherwise only the equality on @id_spfl applies, though both
                // parameters are always passed.
                if (is_show_child == "1" && spfls != null && spfls.Count() > 0)
                {
                    foreach (var item in spfls)
                    {
                        ids.Add(item.id + "");
                    }
                    con = " sp.id_spfl in @ids";
                }
                return QueryList<Tb_Shopsp>(@"
            SELECT sp.*,sp.id, spfl.path,spfl.mc mc_spfl,spfl.bm bm_spfl
            FROM tb_shopsp sp 
	            LEFT JOIN tb_spfl spfl ON sp.id_spfl = spfl.id
            WHERE " + con + @"
                AND sp.flag_delete=0 
                AND sp.flag_state not in ('2','9')
             ", new { id_spfl = param + "", ids }).ToList();
            }
        }
        /// <summary>
        /// 更新商品
        /// </summary>
        /// <param name="model"></param>
        /// <returns></returns>
        public bool Update(Model.Tb_Shopsp model)
        {
            return UpdatePart(model);
        }

        /// <summary>
        /// 商品
        /// </summary>
        /// <param name="shopsp"></param>
        /// <returns></returns>
        public int Add(Tb_Shopsp shopsp)
        {
            return base.Insert(shopsp);
        }

        /// <summary>
        /// 更新单价
        /// </summary>
        /// <param name="param"></param>
        /// <returns></returns>
        public int UpdateDj(object param)
        {
            // The row is matched on id through @id_shopsp, so param must expose id_shopsp as well
            // as dj_ls and dj_hy.
            var sql = @"update tb_shopsp set dj_ls = @dj_ls,
                                                     dj_hy = @dj_hy
                                                   where  id =@id_shopsp  ";

            return ExecTransaction(sql, param);
        }

        public long GetNlast(object param = null)
        {
            string sql = @"select max(nlast) from tb_shopsp";

            long count = 0L;
            // max(nlast) on an empty table yields null; null + "" is "", TryParse fails, and 0 is
            // returned. A non-numeric result also gives 0.
            long.TryParse(ExecuteScalar(sql, null) + "", out count);
            return count;
        }

        /// <summary>
        /// 获取商品信息列表
        /// </summary>
        /// <returns></returns>
        public List<Model.Tb_Shopsp> getSpList()
        {
            var sql = @"
           select * from tb_shopsp where flag_delete = 0 and flag_state not in ('2', '9') and flag_czfs in (1,2)";

            return QueryList<Model.Tb_Shopsp>(sql, null).ToList();
        }
        /// <summary>
        /// 查询近当前时间30天有销售记录的id
        /// </summary>
        /// <returns></returns>
        public List<Model.Td_Ls_2c_id_sp> getsaleshopspai()
        {
            // The cutoff is today minus 30 days at date precision ("yyyy-MM-dd"), compared with
            // rq_sale using a strict greater-than.
            var sql = @"
           select id from saleshopspai where rq_sale>'" + DateTime.Now.AddDays(-30).ToString("yyyy-MM-dd")+"'";

            return QueryList<Model.Td_Ls_2c_id_sp>(sql, null).ToList();
        }

        /// <summary>
        /// 查询商品
        /// </summary>
        /// <param name="ht"></param>
        /// <returns></returns>
        public List<Model.Tb_Shopsp_Query> getSp_queryList(System.Collections.Hashtable ht)
        {
            // Every row carries a constant print_count of 1. getSp_queryCount repeats both joins,
            // while getSp_queryList_Count joins only tb_spfl.
            var sql = @"
            select a.*, b.mc as mc_spfl, c.mc gys,1 print_count from tb_shopsp a left join tb_spfl b on a.id_spfl= b.id
            Left JOIN tb_gys c on id_gys = c.id";

            return QueryList1<Model.Tb_Shopsp_Query>(sql, ht).ToList();
        }

        public int getSp_queryCount(System.Collections.Hashtable ht)
        {
            var sql = @"
            select count(1) from tb_shopsp a left join tb_spfl b on a.id_spfl= b.id
            Left JOIN tb_gys c on id_gys = c.id";

            return Count(sql, ht);
        }

        public int getSp_queryList_Count(System.Collections.Hashtable ht)
        {
            var sql = @" select count(1) from tb_shopsp a left join tb_spfl b on a.id_spfl= b.id";
            
            return Count(sql, ht);
        }

        /// <summary>
        /// 批量插入
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public long AddRang(List<Tb_Shopsp> list)
        {
            return base.Insert(list);
        }

        public decimal getSp_tj(string id_sp)
        {
            // Stays 0 when the probe fails or no active row matches.
            decimal price = 0;
            //判断是否存在促销活动的 字段
            var s = " select count(0) from sqlite_master where name='tb_shopsp' and sql like '%dh_tj%';";
            if (Count(s) > 0)
            {
                var DateTime_Now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                // A row counts when flag_tj is 1, dj_tj is above 0, and the current moment lies
                // between rq_tj_b and rq_tj_e inclusive.
                s = $"\r\n             select * from tb_shopsp where id_sp=@id_sp and flag_tj=1 and dj_tj>0 and  rq_tj_b<= '{DateTime_Now}'  and rq_tj_e>= '{DateTime_Now}'";
                var list = QueryList<Tb_Shopsp_Query>(s, new { id_sp }).ToList();
                if (list.Count > 0)
                {
                    // When several rows match, the last one's dj_tj is used. With no ORDER BY,
                    // "last" follows the order the database returns.
                    price = list.LastOrDefault().dj_tj;
                }
            }

            return price;
        }

        /// <summary>
        /// 获取系统商品信息列表
        /// </summary>
        /// <param name="id_xtsp"></param>
        /// <returns></returns>
        public List<Model.Tb_Shopsp> getSpListByidxtsp(string id_xtsp)
        {
            var sql = @"
           select * from tb_shopsp where flag_delete = 0 and flag_state not in ('2', '9')  and id_xtsp =@id_xtsp";

            return QueryList<Model.Tb_Shopsp>(sql, new { id_xtsp }).ToList();
        }

        /// <summary>
        /// 未删除或未停售
        /// </summary>
        /// <param name="id_sp"></param>
        /// <returns></returns>
        public List<Tb_Shopsp> getsp(string id_sp)
        {
            // Only flag_state '9' is excluded here, so rows with flag_state '2' are returned,
            // unlike in getSpListByidxtsp.
            return base.QueryList<Tb_Shopsp>("select * from tb_shopsp where flag_delete = 0 and flag_state not in ('9') and id_sp = @id_sp", new { id_sp }).ToList();
        }
        public List<Tb_Sp_Jgzh> GetTb_Sp_Jgzh(object param)
        {
            // Joining on a.id_sp_yl = sp.id_sp attaches id_kcsp, zhl and mc of the id_sp_yl item.
            // Rows without a matching product keep nulls.
            return QueryList<Tb_Sp_Jgzh>(@"select a.id_sp_cp,	a.id_sp_yl,	a.sl,sp.id_kcsp, sp.zhl , sp.mc from tb_sp_jgzh  as a 
                                           left JOIN tb_shopsp as sp on a.id_sp_yl = sp.id_sp 
                                          ", param, "").ToList();
        }
        /// <summary>
        /// 获取套餐商品
        /// </summary>
        /// <param name="id_shop"></param>
        /// <param name="id_kcsp"></param>
        /// <returns></returns>
        public List<Model.Tb_Sp_Dabao> getSpDabao(string id_shop, string id_kcsp)
        {
            var sql = @"
           			SELECT * FROM tb_sp_dabao where id_shop =@id_shop and id_kcsp =@id_kcsp and flag_delete=0";

            return QueryList<Model.Tb_Sp_Dabao>(sql, new { id_shop, id_kcsp }).ToList();
        }
    }
}
