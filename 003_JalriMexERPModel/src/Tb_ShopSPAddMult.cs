/*
 * Row model for a multi-product entry grid. Each attributed property carries a column Name and
 * Width, an optional alignment and, on the entry fields, ReadOnly = false. The reason property
 * holds a save-failure message for each row. System is imported for DateTime and
 * System.Windows.Forms for DataGridViewContentAlignment.
 */
using System;
using System.Windows.Forms;

namespace JalriMex.ERP.Model
{
    public class Tb_ShopSPAddMult
    {
        [Property(Name = "全选", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool check { get; set; }
        /// <summary>
        /// id uses the positional Property(false, true) form instead of named settings, the same
        /// way Tb_ShopSPList and Tb_Shopsp do.
        /// </summary>
        [Property(false, true)]
        public string id { get; set; }
        [Property(Name = "序号", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string xh { get; set; }
        [Property(Name = "保存失败原因", Width = 200)]
        public string reason { get; set; }
        [Property(Name = "商品条码", Width = 120, ReadOnly = false)]
        public string barcode { get; set; }
        [Property(Name = "商品编码", Width = 120, ReadOnly = false)]
        public string bm { get; set; }
        [Property(Name = "商品名称", Width = 120, ReadOnly = false)]
        public string mc { get; set; }
        [Property(Name = "单位", Width = 60, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = false)]
        public string dw { get; set; }
        /// <summary>
        /// Prices and the sl_qc and je_qc figures are decimal?, so a row can hold no value rather
        /// than 0. Tb_ShopSPList uses plain decimal for the same prices.
        /// </summary>
        [Property(Name = "零售价", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = false)]
        public decimal? dj_ls { get; set; }
        [Property(Name = "商品分类", Width = 80, ReadOnly = false)]
        public string spfl_name { get; set; }
        [Property(Name = "供应商", Width = 100, Alignment = DataGridViewContentAlignment.MiddleLeft, ReadOnly = false)]
        public string gys { get; set; }
        [Property(Name = "会员价", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = false)]
        public decimal? dj_hy { get; set; }
        [Property(Name = "进货价", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = false)]
        public decimal? dj_jh { get; set; }
        [Property(Name = "期初数量", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = false)]
        public decimal? sl_qc { get; set; }
        [Property(Name = "期初金额", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight, ReadOnly = false)]
        public decimal? je_qc { get; set; }
        /// <summary>
        /// mc_czfs is attributed with Visible = false, and flag_czfs next to it has no attribute.
        /// </summary>
        [Property(Name = "计量方式", Width = 100, Visible = false, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string mc_czfs { get; set; }
        public string flag_czfs { get; set; }
        /// <summary>
        /// yxq is a non-nullable int, so, unlike the decimal? columns, it starts at 0 and cannot be
        /// empty.
        /// </summary>
        [Property(Name = "保质期", Width = 100, ReadOnly = false)]
        public int yxq { get; set; }
        [Property(Name = "规格", Width = 50, ReadOnly = false)]
        public string gg { get; set; }
        [Property(Name = "产地", Width = 100, ReadOnly = false)]
        public string cd { get; set; }
        public string id_gys { get; set; }
        [Property(Name = "备注", Width = 100, ReadOnly = false)]
        public string bz { get; set; }
        public string zjm { get; set; }
        /// <summary>
        /// scrq is nullable but is initialised by parsing the literal 1900-01-01 00:00:00 on each
        /// construction. New rows therefore start with that date rather than null.
        /// </summary>
        public DateTime? scrq { get; set; }  = DateTime.Parse("1900-01-01 00:00:00");
    }
}
