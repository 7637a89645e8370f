/*
 * Shapes one row of a purchase order detail query. It holds the bill and item ids, barcode, code,
 * name, unit and spec, and the line's quantity, price and amount. It also carries an optional
 * discount, stock, price tiers, yxq, sort order, remark, total quantity and zhl.
 */
namespace JalriMex.ERP.Model
{
    /// <summary>，Td_Jh_dd_2_QueryModel（采购订单明细查询）
    /// </summary>
    public class Td_Jh_dd_2_QueryModel
    {
        #region 表结构
        public string id { get; set; }
        public string id_bill { get; set; }
        public string id_sp { get; set; }
        public string id_kcsp { get; set; }
        public string id_shopsp { get; set; }
        public string barcode { get; set; }
        public string bm { get; set; }
        public string shopsp_name { get; set; }
        public string dw { get; set; }
        public string gg { get; set; }
        public decimal sl { get; set; }
        public decimal dj { get; set; }
        public decimal je { get; set; }
        /// <summary>
        /// Every field from zk onward is nullable, so a query that returns no value leaves null
        /// rather than zero, and readers must handle that case.
        /// </summary>
        public decimal? zk { get; set; }
        public decimal? sl_kc { get; set; }
        public decimal? dj_ls { get; set; }
        public decimal? dj_pf { get; set; }
        public decimal? dj_jh { get; set; }
        public decimal? dj_ps { get; set; }
        public int? yxq { get; set; }
        public int? sort_id { get; set; }
        public string bz { get; set; }
        public decimal? sl_total { get; set; }
        public decimal? zhl { get; set; }
        #endregion
    }
}
