/*
 * Carries payment summary rows for a grid. Each SybbAdlModel row splits money over many payment
 * kinds, one decimal property per kind, and adds totals, a quantity and identifiers. SybbAdl wraps
 * a list of these rows with an extra integer. Properties with a Property attribute get a label, a
 * width and a WinForms alignment. Those without one, such as the ids, je_total, rq_create and
 * je_mxtotal, carry no such metadata. Unset decimal amounts read as 0.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Model
{
    /// <summary>
    /// Same shape as CapCashMX: a row list plus an integer, and neither is initialized here.
    /// </summary>
    public class SybbAdl
    {
        /// <summary>
        /// It has no initializer, so it is null until something assigns it.
        /// </summary>
        public List<SybbAdlModel> rList { get; set; }
        /// <summary>
        /// Defaults to 0. Nothing in this file reads or writes it.
        /// </summary>
        public int outstr { get; set; }
    }
    /// <summary>
    /// Among the labelled columns, only row_no passes true as the attribute flag, as the leading
    /// columns of CapCashMXModel do. Most payment columns use width 120 with right alignment.
    /// </summary>
    public class SybbAdlModel
    {
        /// <summary>
        /// 序号
        /// </summary>
        [Property("序号", 60, DataGridViewContentAlignment.MiddleCenter, true)]
        public int? row_no { get; set; }
        /// <summary>
        /// 日期
        /// </summary>
        [Property("日期", 110, DataGridViewContentAlignment.MiddleLeft, false)]
        public string rq { get; set; }
        /// <summary>
        /// 收银员
        /// </summary>
        [Property("收银员", 100, DataGridViewContentAlignment.MiddleCenter, false)]
        public string mc_user { get; set; }
        /// <summary>
        /// id_user through mc_shop have no Property attribute, unlike mc_user just above, so they
        /// carry no label, width or alignment.
        /// </summary>
        public string id_user { get; set; }
        public string id_create { get; set; }
        public string id_shop { get; set; }
        public string mc_shop { get; set; }
        /// <summary>
        /// 现金
        /// </summary>
        [Property("现金:1", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_cash { get; set; }
        /// <summary>
        /// 储值卡
        /// </summary>
        [Property("储值卡:3", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_hy { get; set; }
        /// <summary>
        /// 储值卡实付
        /// </summary>
        [Property("储值卡实付", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_hy_sf { get; set; }
        /// <summary>
        /// 储值卡赠送
        /// </summary>
        [Property("储值卡赠送", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_hy_zs { get; set; }
        /// <summary>
        /// 支付宝
        /// </summary>
        [Property("支付宝:4", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_alipay { get; set; }
        /// <summary>
        /// 微信支付
        /// </summary>
        [Property("微信:5", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_wxpay { get; set; }
        /// <summary>
        /// 微信人脸支付 11
        /// </summary>
        [Property("微信人脸:11", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_wxpay1 { get; set; }
        /// <summary>
        /// 数字人民币
        /// </summary>
        [Property("数字人民币:66", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_rmb_sz { get; set; }
        /// <summary>
        /// 银行卡支付
        /// </summary>
        [Property("银行卡:2", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_bank { get; set; }
        /// <summary>
        /// 购物券
        /// </summary>
        [Property("购物券", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_gwq { get; set; }
        /// <summary>
        /// 积分抵现
        /// </summary>
        [Property("积分抵现:7", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_jfdx { get; set; }
        /// <summary>
        /// 会员次卡
        /// </summary>
        [Property("会员次卡:8", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_hyck { get; set; }
        /// <summary>
        /// 翼支付
        /// </summary>
        [Property("翼支付:9", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_bestpay { get; set; }
        /// <summary>
        /// 云闪付
        /// </summary>
        [Property("云闪付:10", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_ysf { get; set; }
        /// <summary>
        /// 京东支付
        /// </summary>
        [Property("京东支付:12", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_jdzf { get; set; }
        /// <summary>
        /// 线上支付
        /// </summary>
        [Property("线上支付:88", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_onlinepay { get; set; }
        /// <summary>
        /// 其他
        /// </summary>
        [Property("其他1:99", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_qt { get; set; }
        /// <summary>
        /// je_qt2 through je_qt12 follow je_qt. Their labels run 其他2 to 其他12, and the colon suffix
        /// rises by one from 100 to 110, carrying on from je_qt's 99.
        /// </summary>
        [Property("其他2:100", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_qt2 { get; set; }
        [Property("其他3:101", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_qt3 { get; set; }
        [Property("其他4:102", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_qt4 { get; set; }
        [Property("其他5:103", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_qt5 { get; set; }
        [Property("其他6:104", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_qt6 { get; set; }
        /// <summary>
        /// Like the others in this run, this property has only the attribute and no summary
        /// comment; the label text alone tells the columns apart.
        /// </summary>
        [Property("其他7:105", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_qt7 { get; set; }
        [Property("其他8:106", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_qt8 { get; set; }
        [Property("其他9:107", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_qt9 { get; set; }
        [Property("其他10:108", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_qt10 { get; set; }
        [Property("其他11:109", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_qt11 { get; set; }
        /// <summary>
        /// Last of the numbered "other" kinds. Each payment kind is a fixed property rather than a
        /// list entry, so adding one more kind means adding a new property and label here.
        /// </summary>
        [Property("其他12:110", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_qt12 { get; set; }
        /// <summary>
        /// 现金券
        /// </summary>
        [Property("现金券", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal xj_coupon { get; set; }
        /// <summary>
        /// 抖音券
        /// </summary>
        [Property("抖音券:44", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_dycoupon { get; set; }
        /// <summary>
        /// 次卡支付金额
        /// </summary>
        [Property("次卡", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_ckzf { get; set; }
        /// <summary>
        /// 合计
        /// </summary>
        public decimal je_total { get; set; }
        /// <summary>
        /// 创建时间
        /// </summary>
        public DateTime rq_create { get; set; }
        /// <summary>
        /// 计算线上支付
        /// </summary>
        public decimal je_sum_online { get; set; }
        /// <summary>
        /// 优惠券
        /// </summary>
        [Property("优惠券", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_yhq { get; set; }
        /// <summary>
        /// 明细累计金额
        /// </summary>
        public decimal je_mxtotal { get; set; }
        /// <summary>
        /// flag_type and id_pay are plain strings with no attribute, so they carry no grid
        /// metadata.
        /// </summary>
        public string flag_type { get; set; }
        public string id_pay { get; set; }
        /// <summary>
        /// Its label text is the same as xj_coupon's, but the two are separate decimals, and each
        /// must be filled on its own.
        /// </summary>
        [Property("现金券", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_cash_coupon { get; set; }
        /// <summary>
        /// Separate from je_dycoupon above. That property's label has a colon suffix; this label
        /// has none.
        /// </summary>
        [Property("抖音团购", 120, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_dy_coupon { get; set; }
        /// <summary>
        /// Quantity column at width 110, narrower than the 130 used by the amount columns that
        /// follow.
        /// </summary>
        [Property("销售数量", 110, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal sl_xs { get; set; }
        /// <summary>
        /// From here on the labelled columns use width 130 rather than the 120 of the payment-kind
        /// columns.
        /// </summary>
        [Property("原价金额", 130, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_yj { get; set; }
        /// <summary>
        /// 零售总金额
        /// </summary>
        [Property("零售总金额", 130, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_ls_total { get; set; }
        /// <summary>
        /// 交款总金额
        /// </summary>
        [Property("交款总金额", 130, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_sum { get; set; }
        /// <summary>
        /// 实际收款金额
        /// </summary>
        [Property("实际收款金额", 130, DataGridViewContentAlignment.MiddleRight, false)]
        public decimal je_sh_sum { get; set; }
    }
}
