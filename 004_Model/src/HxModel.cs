/*
 * One row of a scan-payment cash-exchange list. Its scan, exchanged and received amounts (je_sm,
 * je_hx, je_ss) are non-nullable decimals that read 0 when unset, and each labeled column carries
 * a Chinese header, a number and a DataGridView alignment.
 */
using System;

namespace Model
{
    public class HxModel
    {
        [Property("序号", 60, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, true)]
        public int? xh { set; get; }

        /// <summary>
        /// rq_create is a non-nullable DateTime, so an unset time holds DateTime.MinValue rather
        /// than being empty.
        /// </summary>
        [Property("时间", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter)]
        public DateTime rq_create { set; get; }

        [Property("单号", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter)]
        public string dh { set; get; }

        [Property("扫码类型", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter)]
        public string pay_mc { set; get; }

        [Property("扫码金额(元)", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_sm { set; get; }

        [Property("换现金额(元)", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_hx { set; get; }

        [Property("实收金额(元)", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal je_ss { set; get; }

        [Property("收银员", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter)]
        public string mc_user { set; get; }
        public string id_user { set; get; }
    }
}
