/*
 * Describes one row of a promotion listing. Each public property carries a Property attribute with
 * a Chinese column label, a number and a WinForms DataGridView alignment, and xh alone takes an
 * extra true argument.
 */
namespace Model
{
    public class CXCXModel
    {
        [Property("序号", 60, System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter, true)]
        public int? xh { set; get; }

        [Property("促销类型", 100, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string bm_djlx_desc { set; get; }
        /// <summary>
        /// day_b and day_e are strings, so this type does no date parsing, and a start later than
        /// the end is not rejected here.
        /// </summary>
        [Property("开始日期", 90, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public string day_b { set; get; }
        [Property("结束日期", 90, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public string day_e { set; get; }
        [Property("促销单号", 176, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public string dh { set; get; }
        [Property("编码", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public string bm { set; get; }
        [Property("促销商品", 150, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string mc_sp { set; get; }
        [Property("活动名称", 200, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string rule_name { set; get; }

        /// <summary>
        /// Both flags are strings rather than bool, so their text passes through unchanged.
        /// </summary>
        [Property("折上折", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string flag_zsz { set; get; }

        [Property("停用", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft)]
        public string flag_stop { set; get; }
        /// <summary>
        /// Only sl_billxl is numeric; as a non-nullable decimal it reads 0 when never set.
        /// </summary>
        [Property("每单限量", 120, System.Windows.Forms.DataGridViewContentAlignment.MiddleRight)]
        public decimal sl_billxl { set; get; }

    }

}
