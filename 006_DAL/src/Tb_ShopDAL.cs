/*
 * Reads shops from tb_shop: either the active list sorted by name, or a single row picked by
 * BaseDAL's condition-object query.
 */
using Dapper;
using Model;
using static Model.Enums;
using System.Collections.Generic;
using System.Linq;


namespace DAL
{
    /// <summary>
    /// 门店表
    /// </summary>
    public class Tb_ShopDAL : BaseDAL<Model.Tb_Shop>
    {
        public Tb_ShopDAL(FlagDbType type) : base(type) { }

        public List<Tb_Shop> GetList()
        {
            var sql = string.Format(@"select * from tb_shop where flag_delete=0 and flag_state=1 order by mc");

            return QueryList<Model.Tb_Shop>(sql, null).ToList();
        }

        public Tb_Shop GetItem(object param)
        {
            // Returns the first row matching the condition object, or null when nothing matches.
            return base.QueryList<Tb_Shop>(param, null, "*").FirstOrDefault();
        }

    }
}
