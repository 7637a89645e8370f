/*
 * Reads the groups of a set-meal product together with their member products, returned as
 * MealItemInfoVM rows. The class adds one query on top of BaseDAL, which receives the FlagDbType
 * given to the constructor.
 */
using Dapper;
using Model;
using static Model.Enums;
using Model.ViewModel;
using System.Collections.Generic;
using System.Linq;


namespace DAL.Tb
{
    /// <summary>
    /// 套餐分组
    /// </summary>
    public class Tb_Sp_Tc_GroupDAL : BaseDAL<Model.Tb_Sp_Tc_Group>
    {
        public Tb_Sp_Tc_GroupDAL(FlagDbType type) : base(type) { }

        /// <summary>
        /// Returns one row per live detail line, with its group's columns repeated on each row. The
        /// inner joins drop groups that have no detail rows, and detail rows whose id_sp has no
        /// tb_shopsp match. flag_must comes from the detail row, not from the group.
        /// </summary>
        public List<Model.ViewModel.MealItemInfoVM> GetListSpId(string tc_sp_id)
        {
            return QueryList<Model.ViewModel.MealItemInfoVM>(@"
            
            SELECT  g.id AS group_id ,
                    g.id_sp AS group_id_sp ,
                    g.mc AS group_mc ,
                    g.flag_type ,
                    select_1 ,
                    select_2 ,
                    d.flag_must,
                    flag_choose_xt ,
                    g.sort_id,
		            s.id_sp AS product_id_sp,
		            s.mc AS productName,
		            s.gg AS product_gg,
                    d.sort_id AS product_sort_id,
                    d.sl,
                    s.id_xtsp,
                    s.id as product_id,
                    s.flag_gq
            FROM    tb_sp_tc_group g ,
                    tb_sp_tc_detail d ,
                    tb_shopsp s
            WHERE   g.id_sp = @tc_sp_id
                    AND g.id = d.id_tc_group
                    AND d.id_sp = s.id_sp
                    AND d.flag_delete=0
                        ", new { tc_sp_id }).ToList();
        }
    }
}
