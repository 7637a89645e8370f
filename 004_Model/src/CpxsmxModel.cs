/*
 * Holds sale-detail rows. CpxsmxModel pairs labeled display columns (date, order number, member,
 * cashier, item codes, quantity, price, amounts and discount) with unlabeled id and flag fields.
 * CpxsmxModelAR repeats most of the labeled columns as string properties named by their Chinese
 * labels. Its values are all text, so the numeric fields of CpxsmxModel need a conversion before
 * they are copied across.
 */
using System;

namespace Model
{    
    public class CpxsmxModel
    {
        /// <summary>
        /// xh is nullable and is the only property in this class with the fourth true argument;
        /// xh_detatil (label 序) is a second, separate counter.
        /// </summary>
        [Property("行", 60, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, true)]
        public int? xh { set; get; }

        [Property("日期", 150, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string rq { set; get; }

        [Property("单号", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string dh { set; get; }

        [Property("类型", 50, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string mc_type { set; get; }

        [Property("会员", 90, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string hy { set; get; }

        [Property("收银员", 90, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string mc_jbr { set; get; }

        [Property("序", 60, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public int? xh_detatil { set; get; }

        [Property("商品编码", 150, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string bm { set; get; }

        [Property("商品名称", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string mc { set; get; }

        [Property("条码", 150, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string barcode { set; get; }

        [Property("颜色", 60, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string color { set; get; }

        [Property("尺码", 60, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string size { set; get; }

        [Property("单位", 60, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string dw { set; get; }

        [Property("数量", 80, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal sl { set; get; }

        /// <summary>
        /// dj alone among the money fields is nullable, so an unset unit price stays null while sl,
        /// je, je_yh and je_ys read 0.
        /// </summary>
        [Property("单价(元)", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal? dj { set; get; }

        [Property("金额(元)", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je { set; get; }

        /// <summary>
        /// zk is a string, so the discount is held as display text and not as a number.
        /// </summary>
        [Property("折扣", 50, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public string zk { set; get; }

        [Property("优惠金额(元)", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_yh { set; get; }

        [Property("应收金额(元)", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_ys { set; get; }

        /// <summary>
        /// From here on the properties carry no Property attribute and so no label. They hold ids,
        /// a creation DateTime that reads DateTime.MinValue when unset, and two int flags.
        /// </summary>
        public string id_sp { set; get; }
        public string id_spfl { set; get; }

        public string zjm { set; get; }

        public string id_shop { set; get; }
        public DateTime rq_create { set; get; }
        public string id_area { set; get; }

        public string paihao { set; get; }
        public string id_jbr { set; get; }
        public int flag_channel { set; get; }
        public int flag_type { set; get; }

    }

    /// <summary>
    /// This AR form has no 颜色 or 尺码 entry, and it names the detail counter 明细序号 where CpxsmxModel
    /// labels it 序. Every value in it is a string.
    /// </summary>
    public class CpxsmxModelAR
        {
            public string 序号 { set; get; }
            public string 日期 { set; get; }
            public string 单号 { set; get; }
            public string 类型 { set; get; }
            public string 会员 { set; get; }
            public string 收银员 { set; get; }
            public string 明细序号 { set; get; }
            public string 商品编码 { set; get; }
            public string 商品名称 { set; get; }
            public string 条码 { set; get; }
            public string 单位 { set; get; }
            public string 数量 { set; get; }
            public string 单价 { set; get; }
            public string 金额 { set; get; }
            public string 折扣 { set; get; }
            public string 优惠金额 { set; get; }
            public string 应收金额 { set; get; }
    }
}
