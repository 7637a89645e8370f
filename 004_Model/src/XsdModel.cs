/*
 * Holds one row of a sales-order list. XsdModel gives each column a Chinese header, a number and
 * an alignment, covering dates, order and original-order types, member, discount, amounts, points,
 * payment text, cashier, salesperson and remark. XsdModelAR mirrors these as string properties
 * named by the headers.
 */
namespace Model
{
	public class XsdModel
    {
        [Property("序号", 60, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, true)]
        public int? xh { set; get; }

        [Property("日期", 150, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string rq { set; get; }

        [Property("单号", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string dh { set; get; }

        /// <summary>
        /// flag_type is a string here, while CpxsmxModel declares flag_type as int, so values moved
        /// between them need a conversion.
        /// </summary>
        [Property("类型", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string flag_type { set; get; }

        [Property("原单类型", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string djlx_origin { set; get; }

        [Property("会员", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string mc_hy { set; get; }

        [Property("会员手机", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string mc_phone { set; get; }

        /// <summary>
        /// zk, the whole-order discount, is held as text but is right-aligned like the numeric
        /// amounts.
        /// </summary>
        [Property("整单折扣", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public string zk { set; get; }

        /// <summary>
        /// Nothing here derives one amount from another: je, je_yh, je_ys, je_ss, je_zh and jf are
        /// each stored as set, and each reads 0 when unset.
        /// </summary>
        [Property("金额(元)", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je { set; get; }

        [Property("优惠金额(元)", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_yh { set; get; }

        [Property("应收金额(元)", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_ys { set; get; }

        [Property("实收金额(元)", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_ss { set; get; }

        [Property("找回金额(元)", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_zh { set; get; }

        [Property("积分", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal jf { set; get; }

        [Property("支付方式", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string payinfo { set; get; }

        [Property("收银员", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string mc_jbr { set; get; }

        [Property("营业员", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string mc_yyy { set; get; }

        [Property("备注", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string bz { set; get; }

    }

     /// <summary>
     /// This AR form has no 会员手机 entry, so the member phone is not carried into it. Every value in
     /// it, including amounts and points, is a string.
     /// </summary>
     public class XsdModelAR
    {
        public string 序号 { set; get; }
        public string 日期 { set; get; }
        public string 单号 { set; get; }
        public string 类型 { set; get; }
        public string 原单类型 { set; get; }
        public string 会员 { set; get; }
        public string 整单折扣 { set; get; }
        public string 金额 { set; get; }
        public string 优惠金额 { set; get; }
        public string 应收金额 { set; get; }
        public string 实收金额 { set; get; }
        public string 找回金额 { set; get; }
        public string 积分 { set; get; }
        public string 收银员 { set; get; }
        public string 营业员 { set; get; }
        public string 备注 { set; get; }

    }
}
