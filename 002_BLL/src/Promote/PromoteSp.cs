/*
 * Carries one sale line into the promotion calculation and brings the outcome back on the same
 * object. The input part holds the line number, prices, the member price flag, quantity, amount,
 * item and shop ids, discount code and combination group. The result region is filled with the
 * promoted quantity, discount amount, promoted price, rule and bill identifiers, and the bill and
 * shop quantity limits. A second result region keeps a second-layer promotion apart from the
 * first.
 */
namespace Promote
{
    /// <summary>
    /// 参与促销计算的商品行（传入行信息，返回促销结果）
    /// </summary>
    public class PromoteSp
    {
        /// <summary>
        /// 行号
        /// </summary>
        public int xh { get; set; }
        /// <summary>
        /// 计算促销的单价（已含会员价/折扣）
        /// </summary>
        public decimal dj { get; set; }
        public decimal dj_ls { get; set; }
        public decimal dj_hy { get; set; }
        public decimal zk { get; set; }
        /// <summary>
        /// 会员价标记 0 无 1 会员价 2 会员折扣
        /// </summary>
        public int is_dj_hy { get; set; }
        public string barcode { get; set; }
        public string bm { get; set; }
        public string id_sp { get; set; }
        public string id_shopsp { get; set; }
        public string dw { get; set; }
        public string id_shop { get; set; }
        public string id_spfl { get; set; }
        public decimal je { get; set; }
        public decimal sl { get; set; }
        public string mc { get; set; }
        /// <summary>
        /// 折扣码
        /// </summary>
        public string zkm { get; set; }
        /// <summary>
        /// 组合分组
        /// </summary>
        public string zh_group { get; set; }
        /// <summary>
        /// 允许多个赠送规则 1 是
        /// </summary>
        public int flag_multi_zs { get; set; }

        #region 促销结果
        /// <summary>
        /// 促销数量
        /// </summary>
        public decimal sl_cx { get; set; }
        /// <summary>
        /// 促销优惠金额
        /// </summary>
        public decimal je_yh { get; set; }
        /// <summary>
        /// 促销单价
        /// </summary>
        public decimal dj_tj_cx { get; set; }
        public string cx_style_name { get; set; }
        public string cx_rule_name { get; set; }
        public string style { get; set; }
        public string preferential { get; set; }
        public string id_billcx { get; set; }
        public string bm_djlx { get; set; }
        public string cx_zh_group { get; set; }
        public string cx_examine { get; set; }
        /// <summary>
        /// 单据限量
        /// </summary>
        public decimal sl_billxl { get; set; }
        public decimal sl_dbcx_xl { get; set; }
        public decimal sl_dbcx_hyxl { get; set; }
        /// <summary>
        /// 门店限量
        /// </summary>
        public decimal sl_shopxl { get; set; }
        /// <summary>
        /// 门店限量剩余可售
        /// </summary>
        public decimal sl_max_shopxl { get; set; }
        /// <summary>
        /// 限量类型
        /// </summary>
        public int hy_xllx { get; set; }
        #endregion

        #region 折上折（第二层促销）结果
        /// <summary>
        /// Keeping the second-layer results in their own fields lets one line carry both layers at
        /// once without overwriting sl_cx, je_yh or id_billcx.
        /// </summary>
        public decimal sl_cx_zsz { get; set; }
        public decimal je_cx_yh_zsz { get; set; }
        public string rulename_cx_zsz { get; set; }
        public string id_billcx_zsz { get; set; }
        public string bm_djlx_zsz { get; set; }
        #endregion
    }
}
