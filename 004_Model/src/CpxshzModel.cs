/*
 * One row of a product sales summary grid. Tagged properties carry a Property attribute with a
 * Chinese caption, a number and a WinForms cell alignment: captions for amounts are right-aligned
 * and text is left-aligned. The untagged properties at the end hold extra data without that
 * metadata.
 */
using System;
using System.Windows.Forms;

namespace Model
{
    public class CpxshzModel
    {
        /// <summary>
        /// Only this first column passes a fourth argument, true, and uses centered alignment; xh
        /// is nullable, so a row can leave it unset.
        /// </summary>
        [Property("序号", 60, DataGridViewContentAlignment.MiddleCenter, true)]
        public Nullable<int> xh { get; set; }
        [Property("商品编码", 180, DataGridViewContentAlignment.MiddleLeft)]
        public string bm { get; set; }
        [Property("商品分类", 200, DataGridViewContentAlignment.MiddleLeft)]
        public string mc_spfl { get; set; }
        [Property("商品名称", 200, DataGridViewContentAlignment.MiddleLeft)]
        public string mc { get; set; }
        [Property("规格", 60, DataGridViewContentAlignment.MiddleLeft)]
        public string gg { get; set; }
        [Property("条码", 150, DataGridViewContentAlignment.MiddleLeft)]
        public string barcode { get; set; }
        [Property("单位", 60, DataGridViewContentAlignment.MiddleLeft)]
       public string dw { get; set; }
        [Property("数量", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal sl { get; set; }
        [Property("应收金额", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je { get; set; }
        [Property("折扣金额", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_zk { get; set; }
        [Property("实收金额", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_ss { get; set; }
        [Property("零售金额", 90, DataGridViewContentAlignment.MiddleRight)]
        public Nullable<decimal> je_ls { get; set; }
        /// <summary>
        /// The rate is right-aligned like the amount columns but typed as string, so any number
        /// formatting or parsing happens wherever it is filled or read.
        /// </summary>
        [Property("税率", 90, DataGridViewContentAlignment.MiddleRight)]
        public string tax_rate_out { get; set; }
        [Property("税额", 90, DataGridViewContentAlignment.MiddleRight)]
        public Nullable<decimal> je_tax { get; set; }
        [Property("税前金额", 90, DataGridViewContentAlignment.MiddleRight)]
        public Nullable<decimal> je_not_tax { get; set; }

        /// <summary>
        /// These last five properties carry no Property attribute, unlike every property above
        /// them.
        /// </summary>
        public decimal je_ys { get; set; }
        public string id_sp { get; set; }
        public string id_spfl { get; set; }
        public string zjm { get; set; }
        public DateTime rq_create { get; set; }
    }
}
