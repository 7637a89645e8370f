/*
 * Reads product categories from tb_spfl, plus category-related facts from tb_shopsp: the units in
 * use and the category ids behind a filtered product list. Category lists are ordered by sort_id,
 * then nlast. Paging and inserting go through BaseDAL.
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
    /// 商品分类
    /// </summary>
    public class Tb_SpflDAL : BaseDAL<Model.Tb_Spfl>
    {
        public Tb_SpflDAL(FlagDbType type) : base(type) { }

        public List<Model.Tb_Spfl> Get()
        {
            // Get and Get1 run the same statement: undeleted categories ordered by sort_id, then
            // nlast.
            var sql = string.Format(@"select * from tb_spfl where flag_delete = 0 order by sort_id,nlast;");

            return QueryList<Model.Tb_Spfl>(sql, null).ToList();
        }

        public List<Model.Tb_Spfl> Get1()
        {
            var sql = string.Format(@"select * from tb_spfl where flag_delete = 0 order by sort_id,nlast;");

            return QueryList<Model.Tb_Spfl>(sql, null).ToList();
        }

        /// <summary>
        /// App 获取初始商品分类信息
        /// </summary>
        /// <returns></returns>
        public List<Model.Tb_Spfl> GetListForCz()
        {
            // First collects the paths of undeleted categories that hold at least one product with
            // flag_czfs '1' or '2'. It then returns each category whose id occurs as text within
            // one of those paths, so ancestors are included, and flag_level is always '0'. Because
            // the match is a substring test, an id that appears inside another id in a path also
            // matches.
            var sql = string.Format(@"select distinct t.path,t.id, t.id_father, t.mc, '0' as flag_level,t.bm from tb_spfl t, ( select distinct a.path from tb_spfl a, tb_shopsp b where a.id = b.id_spfl and a.flag_delete = 0 and b.flag_czfs in ('1', '2') ) c where charindex(t.id, c.path) > 0;");

            return QueryList<Model.Tb_Spfl>(sql, null).ToList();
        }

        /// <summary>
        /// 获取分页商品分类列表
        /// </summary>
        /// <returns></returns>
        public PageData<Model.Tb_Spfl> GetPage(Model.PageParameters page, object param)
        {
            // The caller's page object is changed in place: ShowField and Sql are overwritten
            // before PageList runs.
            page.ShowField = "*";
            page.Sql = "tb_spfl";
            return PageList<Model.Tb_Spfl>(page, param);
        }

        /// <summary>
        /// 插入商品分类
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public int Insert(Model.Tb_Spfl entity)
        {
            return base.Insert(entity);
        }

        /// <summary>
        /// 取常用计量单位
        /// </summary>
        /// <returns></returns>
        public List<Model.tb_dw> Get_dw1()
        {
            // Returns each distinct unit of the undeleted products, most used first.
            var sql = string.Format(@"select dw from tb_shopsp where flag_delete = 0  GROUP BY dw ORDER BY count(1) DESC");
            
            return QueryList<Model.tb_dw>(sql, null).ToList();
        }
        public List<String> Get_dw(byte flag_czfs)
        {
            var czfs = string.Empty;
            // Only the value 1 adds a flag_czfs filter. With 0, 2 or any other value, the units of
            // all undeleted products are listed.
            if (flag_czfs == 1)
            {
                czfs = string.Format(@" and flag_czfs={0}", flag_czfs);
            }
            var sql = string.Format(@"select dw from tb_shopsp where flag_delete = 0 "+ czfs + " GROUP BY dw ORDER BY count(1) DESC");
            
            return QueryList<string>(sql, null).ToList();
        }

        /// <summary>
        /// 根据商品分类信息，计算实际有多少种，分类（不显示没有的）
        /// </summary>
        /// <returns></returns>
        public List<string> Get_spfl_DISTINCT(System.Collections.Hashtable ht)
        {
            // The statement has no distinct, so one id_spfl comes back for each product row the
            // Hashtable conditions let through, duplicates included.
            var sql = string.Format(@"select  id_spfl from tb_shopsp a");

            return QueryList1<string>(sql, ht).ToList();
        }

    }
}
