/*
 * Reads the price-change records that match the filter table, sorts them newest first by
 * rq_create, and numbers them in that order through xh.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using JalriMex.CcTool.IBLL;
using JalriMex.CcTool.Model;

namespace JalriMex.CcTool.BLL
{
    /// <summary>
    /// 商品变价记录
    /// </summary>
    public class Td_Price_Change_FlowBLL : BaseBLL, ITd_Price_Change_FlowBLL
    {
        /// <summary>
        /// 按条件查询变价记录，最新的在前
        /// </summary>
        public List<PriceChangeHistory> GetList(Hashtable ht)
        {
            var list = DAL.QueryList<PriceChangeHistory>(ht).OrderByDescending(t => t.rq_create).ToList();
            int xh = 0;
            foreach (var item in list)
            {
                // Pre-increment makes the numbering start at 1. For example, three records get xh
                // values 1, 2 and 3, with 1 on the newest record.
                item.xh = ++xh;
            }
            return list;
        }
    }
}
