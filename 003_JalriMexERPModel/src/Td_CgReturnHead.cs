/*
 * Describes one return bill header for a list grid, with attributed properties for the columns and
 * plain ones for keys and amounts.
 */
using System.Windows.Forms;

namespace JalriMex.ERP.Model
{
    /// <summary>，Td_CgReturnHead
    /// </summary>
    public class Td_CgReturnHead
    {
        [Property(Name = "序号", Width = 50)] public string xh { get; set; }
        /// <summary>
        /// Hidden with Visible = false, as is dh_origin below, though both still hold values.
        /// </summary>
        [Property(Name = "单据状态", Width = 100, Visible = false)] public string mc_sh { get; set; }
        [Property(Name = "开单日期", Width = 140)] public string rq { get; set; }
        [Property(Name = "单号编号", Width = 150)] public string dh { get; set; }
        [Property(Name = "原单号", Width = 180, Visible = false)] public string dh_origin { get; set; }
        [Property(Name = "退货门店", Width = 120)] public string mc_shop { get; set; }
        [Property(Name = "供应商", Width = 150)] public string gys_name { get; set; }
        [Property(Name = "经办人", Width = 100)] public string mc_jbr { get; set; }
        [Property(Name = "金额", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)] public decimal je_mxtotal { get; set; }
        [Property(Name = "备注", Width = 100)] public string bz { get; set; }
        #region 表结构
        public string id_jbr { get; set; }
        public string rq_create { get; set; }
        public string id_create { get; set; }
        /// <summary>
        /// je_pay and je_sf are non-nullable decimals, so both read 0 until set.
        /// </summary>
        public decimal je_pay { get; set; }
        public int flag_cancel { get; set; }
        public string id { get; set; }
        public string id_shop { get; set; }
        public string id_gys { get; set; }
        public string id_bill_origin { get; set; }
        public string bm_djlx_origin { get; set; }
        public decimal je_sf { get; set; }
        /// <summary>
        /// Starts at 1 on each new instance, while flag_cancel, the other int, starts at 0.
        /// </summary>
        public int flag_sh { get; set; } = 1;
        #endregion

    }
}
