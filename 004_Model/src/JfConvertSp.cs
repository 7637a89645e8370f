/*
 * Holds a decimal jf_qm with a list of JfSp rows, plus a separate jfDhSp shape whose values are
 * all strings.
 */
using System.Collections.Generic;

namespace Model
{
    public class JfConvertSp
    {
        public decimal jf_qm { get; set; }
        /// <summary>
        /// rList is a public field, not a property, and starts as an empty list, so it is not null
        /// on a new object; code that reflects only over properties will not see it.
        /// </summary>
        public List<JfSp> rList = new List<JfSp>();
    }

    public class JfSp
    {
        public string day_b { get; set; }
        public string day_e { get; set; }
        public string id_hyfl { get; set; }
        public string weeks { get; set; }
        public string id_sp { get; set; }
        public decimal je { get; set; }
        public decimal jf { get; set; }
        public decimal dj_ls { get; set; }
        public string id_create { get; set; }
        public string rq_create { get; set; }
        public int sl { get; set; }
        public decimal sl_limit { get; set; }
        public decimal sl_use { get; set; }

        // 积分兑换编号(兑换券、商品主表)
        public string id_jfconvertsp { get; set; }
    }
    /// <summary>
    /// jfDhSp repeats JfSp names such as jf, sl and day_b but keeps them as strings, so moving
    /// values between the two needs parsing.
    /// </summary>
    public class jfDhSp
    {
        // 积分兑换编号(兑换券、商品主表)
        public string id_jfconvertsp { get; set; }
        public string sort_id { get; set; }
        public string jf { get; set; }
        public string sl { get; set; }
        public string day_b { get; set; }
        public string day_e { get; set; }
    }
}
