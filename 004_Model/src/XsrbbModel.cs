/*
 * Holds a daily sales summary: XsrbbModel stores a date string, receivable, discount and received
 * amounts, an order count and an average per order. XsrbbModelAR repeats these as strings named by
 * the labels.
 */
namespace Model
{
	public class XsrbbModel
    {
        [Property("序号", 60, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, true)]
        public int? xh { set; get; }

        [Property("日期", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter)]
        public string rq { set; get; }

        [Property("应收金额(元)", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_ys { set; get; }

        [Property("优惠金额(元)", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_yh { set; get; }


        [Property("实收金额(元)", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_ss { set; get; }

        /// <summary>
        /// sl_rs and dj_rs are nullable, unlike the amounts above, so they can stay null instead of
        /// 0. dj_rs is stored as set and is not derived in this type.
        /// </summary>
        [Property("客单量", 180, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public int? sl_rs { set; get; }

        [Property("客单价(元)", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal? dj_rs { set; get; }
    }
     public class XsrbbModelAR
    {
        public string 序号 { set; get; }
        public string 日期 { set; get; }
        public string 应收金额 { set; get; }
        public string 优惠金额 { set; get; }
        public string 实收金额 { set; get; }
        public string 客单量 { set; get; }
        public string 客单价 { set; get; }

    }
}
