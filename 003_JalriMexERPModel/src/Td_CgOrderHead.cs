/*
 * Describes one header row. The attributed members from xh to bz carry display names and widths,
 * with je_mxtotal right-aligned. The members after bz hold keys, flags and amounts without
 * attributes.
 */
using System.Windows.Forms;

namespace JalriMex.ERP.Model
{
    public class Td_CgOrderHead
    {
        [Property(Name = "序号", Width = 50)]
        public string xh { get; set; }

        /// <summary>
        /// mc_sh and dh_origin are both attributed Visible = false here, while Td_CgHead shows
        /// mc_sh.
        /// </summary>
        [Property(Name = "单据状态", Width = 100, Visible = false)]
        public string mc_sh { get; set; }

        [Property(Name = "开单日期", Width = 140)]
        public string rq { get; set; }

        [Property(Name = "单号编号", Width = 150)]
        public string dh { get; set; }

        [Property(Name = "原单号", Width = 180, Visible = false)]
        public string dh_origin { get; set; }

        [Property(Name = "收货门店", Width = 120)]
        public string mc_shop { get; set; }

        /// <summary>
        /// The supplier name property is gys_name here but mc_gys in Td_CgHead, though both carry
        /// the label 供应商.
        /// </summary>
        [Property(Name = "供应商", Width = 150)]
        public string gys_name { get; set; }

        [Property(Name = "经办人", Width = 100)]
        public string mc_jbr { get; set; }

        [Property(Name = "金额", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal je_mxtotal { get; set; }

        [Property(Name = "备注", Width = 100)]
        public string bz { get; set; }


        /// <summary>
        /// 查询时使用
        /// </summary>
        public string id_jbr { set; get; }

        public string rq_create { set; get; }

        public string id_create { set; get; }

        public int flag_cancel { set; get; }

        public string id { set; get; }

        public decimal je_pay { set; get; }

        /// <summary>
        /// flag_sh starts at 1 for every new instance.
        /// </summary>
        public int flag_sh { set; get; } = 1;

        public string id_shop { set; get; }

        public string id_gys { set; get; }

        public string id_bill_origin { set; get; }

        public string bm_djlx_origin { set; get; }

        public decimal je_sf { set; get; }

        /// <summary>
        /// flag_ddlx is a non-nullable int with no attribute and starts at 0; Td_CgHead has no such
        /// member.
        /// </summary>
        public int flag_ddlx { set; get; }
    }
}
