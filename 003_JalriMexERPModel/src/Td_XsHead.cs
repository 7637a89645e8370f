/*
 * Describes one bill header for a list grid: attributed properties give the shown columns, and the
 * rest carry keys, flags and amounts.
 */
using System.Windows.Forms;
namespace JalriMex.ERP.Model
{
    /// <summary>，Td_XsHead
    /// </summary>
    public class Td_XsHead
    {
        [Property(Name = "序号", Width = 50)] public string xh { get; set; }
        /// <summary>
        /// Shown here, while the return header hides its mc_sh column.
        /// </summary>
        [Property(Name = "单据状态", Width = 100)] public string mc_sh { get; set; }
        [Property(Name = "开单日期", Width = 160)] public string rq { get; set; }
        [Property(Name = "单号", Width = 180)] public string dh { get; set; }
        [Property(Name = "送货门店", Width = 100)] public string mc_shop { get; set; }
        [Property(Name = "客户名称", Width = 100)] public string mc_kh { get; set; }
        [Property(Name = "经办人", Width = 100)] public string mc_jbr { get; set; }
        [Property(Name = "金额", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)] public decimal je_mxtotal { get; set; }
        [Property(Name = "备注", Width = 100)] public string bz { get; set; }

        public string id_jbr { get; set; }
        public string shr { get; set; }
        public string rq_create { get; set; }
        public string id_create { get; set; }
        public string bm_djlx { get; set; }
        public int flag_sh { get; set; }
        public int flag_cancel { get; set; }
        public string shr_phone { get; set; }
        public string id { get; set; }
        public decimal je_pay { get; set; }
        public string pay_type { get; set; }
        public string shr_address { get; set; }
        public string id_shop { get; set; }
        public string id_kh { get; set; }


        /// <summary>
        /// je_pay and je_yh are non-nullable decimals that read 0 until set.
        /// </summary>
        public decimal je_yh { get; set; }
    }
}
