/*
 * Holds one row of a shift-handover report. Its labeled columns cover the shift and handover
 * dates, the cashier, the first and last bill times, sales and top-up totals, and a per-payment
 * type and amount. id_pay, id_user and flag_type follow with no labels.
 */
namespace Model
{
    public class LsjbModel
    {
        [Property("序号", 60, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, true)]
        public int? xh { set; get; }

        /// <summary>
        /// All dates and times here are strings, so this type does not check the order of 当班日期
        /// against 交班日期, or of the first bill against the last.
        /// </summary>
        [Property("当班日期", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string rq { set; get; }

        [Property("交班日期", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string rq_create { set; get; }

        [Property("收银员", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string mc_user { set; get; }

        [Property("首笔时间", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string rq_firstbill { set; get; }

        [Property("末笔时间", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string rq_lastbill { set; get; }

        [Property("销售金额(元)", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_xs { set; get; }

        /// <summary>
        /// bs_xs counts bills but is typed decimal like the amounts, so it can hold fractions and
        /// reads 0 when unset.
        /// </summary>
        [Property("销售笔数", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal bs_xs { set; get; }

        [Property("充值金额(元)", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_cz { set; get; }

        [Property("类型", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string type { set; get; }

        [Property("支付方式", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string pay_type { set; get; }

        [Property("支付金额(元)", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_pay { set; get; }

        public string id_pay { set; get; }
        public string id_user { set; get; }
        public int flag_type { set; get; }

    }
}
