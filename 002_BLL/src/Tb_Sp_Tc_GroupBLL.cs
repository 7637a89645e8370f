/*
 * Turns flat meal-set rows, one product per row, into groups that each hold their list of
 * products.
 */
using DAL;
using DAL.Tb;
using Model;
using Model.ViewModel;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Utility;

namespace BLL
{
    public class Tb_Sp_Tc_GroupBLL : BaseBLL
    {
        Tb_Sp_Tc_GroupDAL DAL = new Tb_Sp_Tc_GroupDAL(dbType);
        public List<MealGroupInfoVM> GetList(string sp_id)
        {
            // Rows form one group only when every key field matches. Rows with the same group_id
            // but a different sort_id or select_1 therefore become separate groups. sort_id is
            // part of the key but is not copied to the view model, and groups keep the order in
            // which they first appear.
            return DAL.GetListSpId(sp_id).GroupBy(p => new { p.group_id, p.group_id_sp,p.group_mc,p.select_1,p.select_2,p.sort_id,p.flag_choose_xt,p.flag_type }).Select(g =>
            {
                var group = new MealGroupInfoVM
                {
                    id = g.Key.group_id,
                    id_sp = g.Key.group_id_sp,
                    mc = g.Key.group_mc,
                    select_1 = g.Key.select_1,
                    select_2 = g.Key.select_2,                  
                    flag_choose_xt = g.Key.flag_choose_xt,
                    flag_type=g.Key.flag_type
                    
                };
                // Each row's sl becomes the product's default quantity within its group.
                group.products = g.Select(s => new MealProductInfoVM
                {
                    mc = s.productName,
                    id = s.product_id,
                    id_sp = s.product_id_sp,
                    gg = s.product_gg,
                    id_xtsp=s.id_xtsp,                    
                    flag_must=s.flag_must,
                    default_sl=s.sl,
                }).ToList();
                return group;
            }).ToList();
        }
    }
}
