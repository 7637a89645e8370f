/*
 * Keeps the tb_hotshopsp link table, which puts tb_shopsp products into a list ordered by xh. It
 * reads the linked products together with their category name, deletes a link by product id, and
 * replaces links for a batch of products inside one transaction.
 */
using Dapper;
using Model;
using System.Collections.Generic;
using System.Linq;

namespace DAL
{
    public class Tb_HotshopspDAL : BaseDAL<Model.Tb_Hotshopsp>
    {
        public Tb_HotshopspDAL(Model.Enums.FlagDbType type) : base(type)
        {

        }


        public bool DeleteHotShopsp(object param)
        {
            var sql = string.Format("delete from tb_hotshopsp where id_shopsp='{0}'", SqlText.Escape(param));
            return this.Delete(sql);
        }
        public List<Model.Tb_Shopsp_Query> GetList()
        {
            // The inner join keeps only products linked in tb_hotshopsp. The left join keeps a
            // product whose id_spfl has no tb_spfl row, and mc_spfl is then null.
            return this.QueryList<Model.Tb_Shopsp_Query>(@"  
select tb_shopsp.*,b.mc as mc_spfl from tb_shopsp   
	left join tb_spfl b on tb_shopsp.id_spfl= b.id
                                INNER JOIN tb_hotshopsp ON tb_shopsp.id=id_shopsp 
																								
																								order by tb_hotshopsp.xh 


 ").ToList();
        }

        public int InsertHotShopsp(List<Tb_Hotshopsp> list)
        {
            int res = 0;
            // Each item's existing row for its id_shopsp is deleted before the batch insert, all
            // on the same transaction. A product already in the list is therefore replaced and not
            // added a second time.
            ExecTransaction((conn, tran) =>
            {
                foreach (var item in list)
                {
                    var sql = @"delete from Tb_Hotshopsp where id_shopsp ='" + SqlText.Escape(item.id_shopsp) + "'";
                    conn.Delete(sql, tran);
                }
                // res is set inside the lambda and holds whatever BatchInsert reports for the
                // whole list.
                res = conn.BatchInsert(list, transaction: tran);
            });
            return res;
        }
    }
}
