/*
 * Defines one grid row of a price-adjustment sheet. Each Property attribute gives the column
 * header, width and alignment, and some columns also set ReadOnly = false. Every price appears as
 * an original and a new pair for retail, member, purchase, distribution and wholesale. Three id
 * fields tie the row back to its records.
 */
using System.Windows.Forms;

namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 商品调价单明细（表格行）
    /// </summary>
    public class Td_SpTj_Body
    {
        /// <summary>
        /// check is the select-all column, a bool centred like the row number beside it.
        /// </summary>
        [Property(Name = "全选", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool check { get; set; }

        [Property(Name = "序号", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string xh { get; set; }

        /// <summary>
        /// barcode is one of the columns that sets ReadOnly = false. The others are the five new
        /// prices and the remark.
        /// </summary>
        [Property(Name = "条形码", Width = 120, ReadOnly = false)]
        public string barcode { get; set; }

        [Property(Name = "编码", Width = 100)]
        public string bm { get; set; }

        [Property(Name = "名称", Width = 160)]
        public string mc { get; set; }

        [Property(Name = "单位", Width = 60)]
        public string dw { get; set; }

        [Property(Name = "规格", Width = 80)]
        public string gg { get; set; }

        /// <summary>
        /// Price columns are right-aligned and 80 wide, so the original and new values line up
        /// under each other.
        /// </summary>
        [Property(Name = "原零售价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj_ls { get; set; }

        /// <summary>
        /// new_dj_ls sits beside dj_ls so one row holds both the current and the proposed retail
        /// price. The same pairing repeats for the member, purchase, distribution and wholesale
        /// prices.
        /// </summary>
        [Property(Name = "新零售价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = false)]
        public decimal new_dj_ls { get; set; }

        [Property(Name = "原会员价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj_hy { get; set; }

        [Property(Name = "新会员价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = false)]
        public decimal new_dj_hy { get; set; }

        [Property(Name = "原进货价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj_jh { get; set; }

        [Property(Name = "新进货价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = false)]
        public decimal new_dj_jh { get; set; }

        [Property(Name = "原配送价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj_ps { get; set; }

        [Property(Name = "新配送价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = false)]
        public decimal new_dj_ps { get; set; }

        [Property(Name = "原批发价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj_pf { get; set; }

        [Property(Name = "新批发价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = false)]
        public decimal new_dj_pf { get; set; }

        [Property(Name = "备注", Width = 120, ReadOnly = false)]
        public string bz { get; set; }

        /// <summary>
        /// id, id_sp and id_shopsp set Visible = false. They keep the row linked to its records
        /// without showing in the grid.
        /// </summary>
        [Property(Visible = false)]
        public string id { get; set; }

        [Property(Visible = false)]
        public string id_sp { get; set; }

        [Property(Visible = false)]
        public string id_shopsp { get; set; }
    }
}
