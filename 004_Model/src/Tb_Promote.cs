/*
 * Maps a serializable tb_promote row. It holds bill ids and style, rule name, bill limit, the
 * promoted item in id_object and its price. It also holds up to three buy conditions, day and time
 * ranges, and the zsz, stop and creation fields.
 */
using System;

namespace Model
{
    /// <summary>
    /// 促销（tb_promote）
    /// </summary>
    [Serializable]
    [Table("tb_promote")]
    public class Tb_Promote
    {
        public string id_bill { get; set; }
        public string dh { get; set; }
        public string style { get; set; }
        public string rule_name { get; set; }
        public decimal sl_billxl { get; set; }
        /// <summary>
        /// id, not id_bill, is the primary key, and it is not auto-increment.
        /// </summary>
        [Property(false, true)]
        public string id { get; set; }
        /// <summary>
        /// 促销对象（商品 id_sp）
        /// </summary>
        public string id_object { get; set; }
        /// <summary>
        /// 促销价（查询时取 result_1）
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)]
        public decimal dj { get; set; }
        /// <summary>
        /// 买满条件1-3
        /// </summary>
        public string condition_1 { get; set; }
        /// <summary>
        /// The conditions are strings, so any numeric comparison against them needs parsing first.
        /// </summary>
        public string condition_2 { get; set; }
        public string condition_3 { get; set; }
        public string day_b { get; set; }
        public string day_e { get; set; }
        public string time_b { get; set; }
        public string time_e { get; set; }
        public int flag_zsz { get; set; }
        public int flag_stop { get; set; }
        public string rq_create { get; set; }
    }
}
