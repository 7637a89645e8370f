/*
 * Holds one record whose amounts and resulting balances are all strings. It also carries a list of
 * RuleCzZs entries, each pairing an id_sp with a decimal sl.
 */
using System;
using System.Collections.Generic;

namespace Model
{
    [Serializable]
    public class Tb_HyCzzs
    {
        public List<RuleCzZs> czrule_zssp { get; set; }
        /// <summary>
        /// dh is the only member of this class with Property(false, true).
        /// </summary>
        [Property(false, true)]
        public string dh { get; set; }
        /// <summary>
        /// 充值金额
        /// </summary>
        public string add_je { get; set; }
        /// <summary>
        /// 增送金额
        /// </summary>
        public string add_je_zs { get; set; }
        /// <summary>
        /// 充值后金额
        /// </summary>
        public string je_qm { get; set; }
        /// <summary>
        /// 赠送后金额
        /// </summary>
        public string je_qm_zs { get; set; }
        /// <summary>
        /// 会员ID
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// jf_qm and add_jf_zs are strings like the amount fields, so any numeric use must parse
        /// them first. An unparsable value fails at that point, not here.
        /// </summary>
        public string jf_qm { get; set; }

        public string add_jf_zs { get; set; }
    }

    public class RuleCzZs
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        public string id_sp { get; set; }
        public decimal sl { get; set; }
    }
}
