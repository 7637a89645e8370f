/*
 * Describes one item row for a grid, with the same property names in the same order as
 * Td_CgReturnBody. Here every number and date is non-nullable, so an unset value reads 0 or
 * DateTime.MinValue instead of null.
 */
using System;
using System.Windows.Forms;
namespace JalriMex.ERP.Model
{
    /// <summary>，Td_XsBody
    /// </summary>
    public class Td_XsBody
    {
        [Property(Name = "全选", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)] public bool check { get; set; }
        [Property(Name = "序号", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)] public string xh { get; set; }
        [Property(Name = "赠送", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)] public bool flag_zs { get; set; }
        [Property(Name = "商品条码", Width = 100, ReadOnly = false)] public string barcode { get; set; }
        [Property(Name = "商品编码", Width = 100)] public string bm { get; set; }
        [Property(Name = "商品名称", Width = 100)] public string mc { get; set; }
        [Property(Name = "单位", Width = 100)] public string dw { get; set; }
        [Property(Name = "数量", Width = 100, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleRight)] public decimal sl { get; set; }
        /// <summary>
        /// Unlike the return row, dj has no ReadOnly = false, so only barcode, sl, zk and bz are
        /// marked editable.
        /// </summary>
        [Property(Name = "单价", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)] public decimal dj { get; set; }
        [Property(Name = "金额", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)] public decimal je { get; set; }
        [Property(Name = "折扣", Width = 100, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleRight)] public decimal zk { get; set; }
        [Property(Name = "折扣金额", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)] public decimal je_zk { get; set; }
        [Property(Name = "库存数量", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)] public decimal sl_kc { get; set; }
        [Property(Name = "零售价", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)] public decimal dj_ls { get; set; }
        [Property(Name = "批发价", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)] public decimal dj_pf { get; set; }
        [Property(Name = "进货价", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)] public decimal dj_jh { get; set; }
        [Property(Name = "配送价", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)] public decimal dj_ps { get; set; }
        [Property(Name = "规格", Width = 100)] public string gg { get; set; }
        [Property(Name = "有效期", Width = 100)] public int yxq { get; set; }
        /// <summary>
        /// Not hidden here, unlike sort_id on the return row.
        /// </summary>
        [Property(Name = "排序号", Width = 100)] public int sort_id { get; set; }
        /// <summary>
        /// A non-nullable DateTime, so a row with no date holds DateTime.MinValue.
        /// </summary>
        [Property(Name = "生产日期", Width = 100)] public DateTime scrq { get; set; }
        [Property(Name = "备注", Width = 100, ReadOnly = false)] public string bz { get; set; }

        /// <summary>
        /// The only property in this class marked IsSearchColumn; it sets no Name or Width.
        /// </summary>
        [Property(IsSearchColumn = true)] public string id { get; set; }

        public string id_sp { get; set; }

        public string id_kcsp { get; set; }

        public string id_shopsp { get; set; }

        /// <summary>
        /// sl_total and zhl are plain decimals here, while they are nullable on the return row.
        /// </summary>
        public decimal sl_total { get; set; }

        public decimal zhl { get; set; }
    }
}
