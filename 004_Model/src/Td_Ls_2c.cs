/*
 * Maps Td_Ls_2c line rows. Each row holds an id_bill and an int xh, plus quantities, unit prices,
 * discounts, two sets of promotion fields, and tax and packing amounts. Td_Ls_2c_Query adds fields
 * such as rq, dh, flag_type and id_table to each line. OrderRefund adds is_checked and
 * refund_quantity to a line.
 */
using System;
using System.Diagnostics;

namespace Model
{
    [Serializable]
    [Table("Td_Ls_2c")]
    [DebuggerDisplay("id = {id}")]
    public class Td_Ls_2c
    {
        public string id_shop { get; set; }
        public string id { get; set; }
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
        /// The _cx and _cx_zsz groups run in parallel. Each has its own quantity, bill id, discount
        /// amount and rule name, so one line can carry two promotion records at once.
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
        public decimal dj_tj { get; set; }
        /// <summary>
        /// gg, mc and bm are the only members here marked Property(DbIgnore.InsertAndUpdate). Every
        /// other property in the class has no attribute.
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)]
        public string gg { get; set; }
        [Property(DbIgnore.InsertAndUpdate)]
        public string mc { get; set; }
        [Property(DbIgnore.InsertAndUpdate)]
        public string bm { get; set; }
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

    public class Td_Ls_2c_Query : Td_Ls_2c
    {
        public string rq { get; set; }
        public string dh { get; set; }
        public int flag_type { get; set; }
        public int flag_channel { get; set; }
        public string id_table { get; set; }
        public string paihao { get; set; }
        public string id_jbr { get; set; }
    }

    public class OrderRefund : Td_Ls_2c
    {
        public bool is_checked { get; set; }
        /// <summary>
        /// refund_quantity is kept apart from the inherited sl, so the line's quantity and the
        /// amount chosen for refund travel together.
        /// </summary>
        public decimal refund_quantity { get; set; }
        /// <summary>
        /// Td_Ls_2c has no id_bill_origin or bm_djlx, so OrderRefund declares both itself.
        /// </summary>
        public string id_bill_origin { get; set; }
        public string bm_djlx { get; set; }
    }
}
