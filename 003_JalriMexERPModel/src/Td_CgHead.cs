/*
 * Describes one header row. The attributed members from xh to bz carry display names and widths,
 * and only je_mxtotal is right-aligned. The members after bz hold keys, flags and amounts with no
 * attribute.
 */
using System.Windows.Forms;

namespace JalriMex.ERP.Model
{
    public class Td_CgHead
    {
        [Property(Name = "序号", Width = 50)]
        public string xh { get; set; }

        [Property(Name = "单据状态", Width = 70)]
        public string mc_sh { get; set; }

        [Property(Name = "开单日期", Width = 130)]
        public string rq { get; set; }

        [Property(Name = "单号编号", Width = 150)]
        public string dh { get; set; }

        /// <summary>
        /// dh_origin is attributed with Visible = false, the only hidden member in this class.
        /// </summary>
        [Property(Name = "原单号", Width = 180, Visible = false)]
        public string dh_origin { get; set; }

        [Property(Name = "收货门店", Width = 120)]
        public string mc_shop { get; set; }

        [Property(Name = "供应商", Width = 150)]
        public string mc_gys { get; set; }

        [Property(Name = "经办人", Width = 70)]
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
        /// flag_sh starts at 1 rather than 0 for each new instance; flag_cancel has no initializer
        /// and starts at 0.
        /// </summary>
        public int flag_sh { set; get; } = 1;

        public string id_shop { set; get; }

        public string id_gys { set; get; }

        public string id_bill_origin { set; get; }

        public string bm_djlx_origin { set; get; }

        public decimal je_sf { set; get; }

        /// <summary>
        /// zdr and shr are plain strings with no attribute; Td_CgOrderHead has neither.
        /// </summary>
        public string zdr { get; set; }
        public string shr { get; set; }
    }
}
