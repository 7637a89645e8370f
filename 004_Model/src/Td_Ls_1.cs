/*
 * Holds the header row of a retail bill in td_ls_1; its detail rows in td_ls_2 point back to it
 * through id_bill. Amounts and points are decimal, so sums of money stay in base ten without
 * binary rounding, while dates such as rq and rq_create stay strings.
 */
using System;

namespace Model
{
    /// <summary>
    /// 零售单主表（td_ls_1）
    /// </summary>
    [Serializable]
    [Table("td_ls_1")]
    public class Td_Ls_1
    {
        public string id_shop { get; set; }
        /// <summary>
        /// id is the key that Td_Ls_2.id_bill refers to; it is a string, so keys are compared as
        /// text.
        /// </summary>
        [Property(false, true)]
        public string id { get; set; }
        public string dh { get; set; }
        public string rq { get; set; }
        public string id_bill_origin { get; set; }
        public string id_lszd { get; set; }
        public string id_lsjb { get; set; }
        public string id_hy { get; set; }
        public decimal zk { get; set; }
        public decimal je_yhzd { get; set; }
        public decimal je_yh_mxtotal { get; set; }
        public decimal je_yh_total { get; set; }
        public decimal je_ys_mxtotal { get; set; }
        public decimal je_mxtotal { get; set; }
        public decimal je_ys { get; set; }
        public decimal je_ss { get; set; }
        public decimal je_zh { get; set; }
        public decimal jf_sp_mxtotal { get; set; }
        public decimal jf_yd_mxtotal { get; set; }
        public string id_user { get; set; }
        public string bz { get; set; }
        public string rq_create { get; set; }
        public string bm_djlx { get; set; }
        public string bm_djlx_origin { get; set; }
        /// <summary>
        /// flag_type, flag_channel and rs_table are ints, so an unset value reads as 0, not null.
        /// </summary>
        public int flag_type { get; set; }
        public string paihao { get; set; }
        public decimal je_cl { get; set; }
        public string id_jbr { get; set; }
        public string softversion { get; set; }
        public int flag_channel { get; set; }
        public int rs_table { get; set; }
        public string id_table { get; set; }
        public decimal je_fy_ps { get; set; }
        public decimal je_dabao_total { get; set; }
    }
}
