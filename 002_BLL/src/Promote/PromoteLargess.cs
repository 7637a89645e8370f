/*
 * Holds one gift rule that a sale meets under a promotion. It carries the rule number, the
 * quantity of gifts that may be chosen, the gift unit price and the promotion bill fields.
 * LargessDetails lists the candidate gifts, and each gift's sl records how many of it have been
 * picked.
 */
using System.Collections.Generic;

namespace Promote
{
    /// <summary>
    /// 满足的赠送规则（可选赠品）
    /// </summary>
    public class PromoteLargess
    {
        /// <summary>
        /// 规则序号 1-3
        /// </summary>
        public int li_rule_xh { get; set; }
        public string is_largess { get; set; }
        /// <summary>
        /// 可选赠品数量
        /// </summary>
        public decimal id_sl_largess { get; set; }
        /// <summary>
        /// 赠品单价（0 为免费赠送）
        /// </summary>
        public decimal id_dj_largess { get; set; }
        /// <summary>
        /// 促销单据
        /// </summary>
        public string ls_dh { get; set; }
        public string ls_cx_style_name { get; set; }
        public string ls_cx_rule_name { get; set; }
        public decimal yh_je { get; set; }
        public string preferential { get; set; }
        public string strategy { get; set; }
        /// <summary>
        /// Starts as an empty list rather than null, so code filling in the candidate gifts can add
        /// to it at once and readers can loop over it without a null check.
        /// </summary>
        public List<PromoteLargessItem> LargessDetails { get; set; } = new List<PromoteLargessItem>();
    }

    /// <summary>
    /// 可选赠品，sl 为已选数量
    /// </summary>
    public class PromoteLargessItem
    {
        public string id_sp { get; set; }
        public decimal sl { get; set; }
    }
}
