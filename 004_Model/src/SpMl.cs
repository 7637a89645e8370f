/*
 * Product margin report rows plus a wrapper. SpMlModel properties carry Property attributes with a
 * caption, a number and a grid cell alignment. SpMl bundles a list of these rows with an int
 * outstr value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Model
{
    public class SpMlModel
    {
        /// <summary>
        /// As in CpxshzModel, only this first column passes the extra true flag; row_no is
        /// nullable, so it may stay unset.
        /// </summary>
        [Property("序号", 60, DataGridViewContentAlignment.MiddleCenter, true)]
        public Nullable<int> row_no { get; set; }
        [Property("商品编码", 180, DataGridViewContentAlignment.MiddleLeft)]
        public string bm { get; set; }
        [Property("条码", 150, DataGridViewContentAlignment.MiddleLeft)]
        public string barcode { get; set; }
        [Property("商品名称", 200, DataGridViewContentAlignment.MiddleLeft)]
        public string mc_sp { get; set; }
        [Property("数量小计", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal sl_total { get; set; }
        [Property("金额小计", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_total { get; set; }
        [Property("成本", 60, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_cb { get; set; }
        [Property("毛利", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_ml { get; set; }
        /// <summary>
        /// mll has no Property attribute, so only the string mll_show below carries the 毛利率
        /// caption. The decimal and its displayed text are separate values, and nothing here keeps
        /// them in step.
        /// </summary>
        public decimal mll { get; set; }
        [Property("毛利率", 90, DataGridViewContentAlignment.MiddleRight)]
        public string mll_show { get; set; }
        [Property("支付优惠金额", 100, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_payyh_fp { get; set; }
        [Property("优惠金额", 100, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_yh { get; set; }
        [Property("让利金额", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_yl { get; set; }
        [Property("原价金额", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_yls { get; set; }

        /// <summary>
        /// je is nullable, unlike the other amount columns, so a row can leave the 零售金额 value
        /// empty.
        /// </summary>
        [Property("零售金额", 90, DataGridViewContentAlignment.MiddleRight)]
        public Nullable<decimal> je { get; set; }
        [Property("退货金额", 90, DataGridViewContentAlignment.MiddleRight)]
        public decimal je_th { get; set; }
    }

    public class SpMl
    {
        public List<SpMlModel> rList { get; set; }
        public int outstr { get; set; }
    }
}
