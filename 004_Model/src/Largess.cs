/*
 * Pairs a Largess summary with a list of LargessItems; LargessDetails has no initialiser and stays
 * null until assigned.
 */
using System.Collections.Generic;
namespace Model
{
    public class Largess
    {
        /// <summary>
        /// li_rule_xh is an int, while is_largess is a string, so is_largess is tested by text
        /// comparison rather than as a bool.
        /// </summary>
        public int li_rule_xh { get; set; }
        public string is_largess { get; set; }
        /// <summary>
        /// id_sl_largess and id_dj_largess are decimal despite their prefix, so they hold numbers,
        /// not string identifiers.
        /// </summary>
        public decimal id_sl_largess { get; set; }
        public decimal id_dj_largess { get; set; }
        /// <summary>
        /// 买赠交易单号，可填写表单Type字段
        /// </summary>
        public string ls_dh { get; set; }
        /// <summary>
        /// 买赠促销类别名称
        /// </summary>
        public string ls_cx_style_name { get; set; }
        /// <summary>
        /// 买赠促销规则名称
        /// </summary>
        public string ls_cx_rule_name { get; set; }
        /// <summary>
        /// 上传买赠商品详情
        /// </summary>
        public List<LargessItems> LargessDetails { get; set; }
        /// <summary>
        /// 上传买赠数量
        /// </summary>
        public decimal sl { get; set; }
        /// <summary>
        /// 可优惠金额（返回值*-1，表示夹给顾客）
        /// </summary>
        public decimal yh_je { get; set; }
        /// <summary>
        /// 优惠记录
        /// </summary>
        public string preferential { get; set; }
        /// <summary>
        /// 优惠记录
        /// </summary>
        public string strategy { get; set; }
    }
    /// <summary>
    /// Keeps sl and dj_ls as decimal, so 1.5 units at 2.40 multiply exactly to 3.600.
    /// </summary>
    public class LargessItems
    {
        public string id_sp { get; set; }
        public decimal sl { get; set; }
        public string dw { get; set; }
        public string mc { get; set; }
        public decimal dj_ls { get; set; }
        public string barcode { get; set; }
    }
}
