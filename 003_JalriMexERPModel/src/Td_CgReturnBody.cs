/*
 * Describes one item row of a bill grid. Each property with a Property attribute gives its column
 * a label, width and alignment, and the rest carry keys and totals with no column settings.
 * ReadOnly = false is set only on barcode, sl, dj, zk and bz, marking those as the editable
 * columns.
 */
using System;
using System.Windows.Forms;
namespace JalriMex.ERP.Model
{
    /// <summary>，Td_CgReturnBody
    /// </summary>
    public class Td_CgReturnBody
    {
        /// <summary>
        /// A bool column, so each new row starts unchecked.
        /// </summary>
        [Property(Name = "全选", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)] public bool check { get; set; }
        [Property(Name = "序号", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)] public string xh { get; set; }
        [Property(Name = "赠送", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)] public bool flag_zs { get; set; }
        [Property(Name = "商品条码", Width = 100, ReadOnly = false)] public string barcode { get; set; }
        [Property(Name = "商品编码", Width = 100)] public string bm { get; set; }
        [Property(Name = "商品名称", Width = 100)] public string mc { get; set; }
        [Property(Name = "单位", Width = 100)] public string dw { get; set; }
        /// <summary>
        /// sl, dj and je are non-nullable decimals that start at 0, while zk, je_zk and the price
        /// columns below are nullable and start null.
        /// </summary>
        [Property(Name = "数量", Width = 100, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleRight)] public decimal sl { get; set; }
        [Property(Name = "单价", Width = 100, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleRight)] public decimal dj { get; set; }
        [Property(Name = "金额", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)] public decimal je { get; set; }
        [Property(Name = "折扣", Width = 100, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleRight)] public decimal? zk { get; set; }
        [Property(Name = "折后价", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)] public decimal? je_zk { get; set; }
        [Property(Name = "库存数量", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)] public decimal? sl_kc { get; set; }
        [Property(Name = "零售价", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)] public decimal? dj_ls { get; set; }
        [Property(Name = "批发价", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)] public decimal? dj_pf { get; set; }
        [Property(Name = "进货价", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)] public decimal? dj_jh { get; set; }
        [Property(Name = "配送价", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)] public decimal? dj_ps { get; set; }
        [Property(Name = "规格", Width = 100)] public string gg { get; set; }
        [Property(Name = "保质期", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)] public int? yxq { get; set; }
        /// <summary>
        /// Visible = false keeps the sort number on the row object while the grid does not show it.
        /// </summary>
        [Property(Name = "排序号", Width = 100, Visible = false)] public int? sort_id { get; set; }
        /// <summary>
        /// A nullable DateTime, unlike the string scrq on ShopspTmkEntity, so a value moved between
        /// the two would need converting.
        /// </summary>
        [Property(Name = "生产日期", Width = 100)] public DateTime? scrq { get; set; }
        [Property(Name = "备注", Width = 100, ReadOnly = false)] public string bz { get; set; }


        #region 表结构
        /// <summary>
        /// No attribute from here on: these values stay on the row object but get no column
        /// settings.
        /// </summary>
        public string id { get; set; }

        public string id_sp { get; set; }

        public string id_kcsp { get; set; }


        public string id_shopsp { get; set; }


        public decimal? sl_total { get; set; }

        public decimal? zhl { get; set; }

        #endregion

    }
}
