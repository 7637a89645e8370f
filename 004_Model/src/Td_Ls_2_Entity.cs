/*
 * Holds one detail line of a retail bill in td_ls_2, tied to its header through id_bill and
 * ordered within the bill by xh. Quantities, prices, discounts, points, tax and packing amounts
 * are decimals; ids, names and dates are strings.
 */
using System;

namespace Model
{
    /// <summary>
    /// 零售单明细（td_ls_2）
    /// </summary>
    [Serializable]
    [Table("td_ls_2")]
    public class Td_Ls_2
    {
        public string id_shop { get; set; }
        [Property(false, true)]
        public string id { get; set; }
        /// <summary>
        /// id_bill holds the id of the Td_Ls_1 header this line belongs to.
        /// </summary>
        public string id_bill { get; set; }
        public int xh { get; set; }
        public string id_shopsp { get; set; }
        public string id_sp { get; set; }
        public string dw { get; set; }
        public decimal sl { get; set; }
        public decimal dj { get; set; }
        public decimal dj_hy { get; set; }
        public decimal dj_ls { get; set; }
        public decimal je { get; set; }
        public decimal zk { get; set; }
        public decimal je_zk { get; set; }
        public decimal je_yh { get; set; }
        public decimal je_yh_total { get; set; }
        public decimal je_yh_fp { get; set; }
        public decimal je_ys { get; set; }
        /// <summary>
        /// sl_cx, id_billcx, rulename_cx and je_yh_cx form one group of quantity, bill id, rule
        /// name and amount; the four _zsz fields below repeat the same shape as a second, separate
        /// group.
        /// </summary>
        public decimal sl_cx { get; set; }
        public string id_billcx { get; set; }
        public string rulename_cx { get; set; }
        public decimal je_yh_cx { get; set; }
        public decimal sl_cx_zsz { get; set; }
        public string id_billcx_zsz { get; set; }
        public decimal je_yh_cx_zsz { get; set; }
        public string rulename_cx_zsz { get; set; }
        public decimal jf_sp { get; set; }
        public decimal jf_yd { get; set; }
        public string rq_create { get; set; }
        public string bz { get; set; }
        public string id_timecard { get; set; }
        /// <summary>
        /// dj_tj and je_payyh_fp are plain decimals like the rest, defaulting to 0 when not set.
        /// </summary>
        public decimal dj_tj { get; set; }
        public decimal je_payyh_fp { get; set; }

        /// <summary>
        /// 外出税率
        /// </summary>
        public decimal tax_rate_out { get; set; }

        /// <summary>
        /// 外出税款
        /// </summary>
        public decimal je_tax { get; set; }
        /// <summary>
        /// 口味信息
        /// </summary>
        public string taste { get; set; }

        /// <summary>
        /// 打包费
        /// </summary>
        public decimal dj_dabao { get; set; }
        /// <summary>
        /// 打包费
        /// </summary>
        public decimal je_dabao { get; set; }
    }
}
