/*
 * Holds one record as plain properties plus a nested JfConvertQ_Sp_coupon and a list of tips; both
 * start null, so readers must check them before use. flag_canbuy and flag_type are strings while
 * flag_yxq, flag_recharge and flag_negate are ints, so the flags are tested in different ways.
 */
using System.Collections.Generic;

namespace Model
{
    public class JfConvertQDetail
    {
        public string id { get; set; }
        public string id_coupon { get; set; }
        public string mc_coupon { get; set; }
        public string flag_canbuy { get; set; }
        public decimal zk { get; set; }
        public decimal je { get; set; }
        public decimal jf { get; set; }
        public int flag_yxq { get; set; }
        public string flag_type { get; set; }
        public string day_b { get; set; }
        public string day_e { get; set; }
        public int afterday { get; set; }
        public decimal use_je { get; set; }
        public int flag_recharge { get; set; }
        public int flag_negate { get; set; }
        public decimal sl_hy_dh { get; set; }
        public decimal sl_all_dh { get; set; }
        public int stockLeft { get; set; }

        public JfConvertQ_Sp_coupon sp_coupon { get; set; }
        public decimal sl_hy_canbuy { get; set; }
        public string description { get; set; }
        public List<string> tips { get; set; }
    }
}
