/*
 * Describes one row of line-item data with the same members and types as Td_CgBody. Each
 * attributed member carries a Chinese display name and, for numeric and flag columns, a
 * DataGridViewContentAlignment. Every attributed width is 100, except for check, xh and flag_zs at
 * 50.
 */
using System;
using System.Windows.Forms;

namespace JalriMex.ERP.Model
{
    public class Td_CgOrderBody
    {
        /// <summary>
        /// check and flag_zs are bool and start false.
        /// </summary>
        [Property(Name = "全选", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool check { get; set; }

        [Property(Name = "序号", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string xh { get; set; }

        [Property(Name = "赠送", Width = 50, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool flag_zs { get; set; }

        [Property(Name = "商品条码", Width = 100, ReadOnly = false)]
        public string barcode { get; set; }

        [Property(Name = "商品编码", Width = 100)]
        public string bm { get; set; }

        [Property(Name = "商品名称", Width = 100)]
        public string mc { get; set; }

        [Property(Name = "单位", Width = 100)]
        public string dw { get; set; }

        /// <summary>
        /// Only barcode, sl, dj, zk and bz set ReadOnly = false explicitly; unlike Td_CgBody, scrq
        /// does not.
        /// </summary>
        [Property(Name = "数量", Width = 100, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal sl { get; set; }

        [Property(Name = "单价", Width = 100, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj { get; set; }

        /// <summary>
        /// je is a non-nullable decimal declared before zk and je_zk, so it starts at 0 while the
        /// two discount fields start null.
        /// </summary>
        [Property(Name = "金额", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal je { get; set; }

        [Property(Name = "折扣", Width = 100, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? zk { get; set; }

        [Property(Name = "折后价", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? je_zk { get; set; }

        [Property(Name = "库存数量", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? sl_kc { get; set; }

        [Property(Name = "零售价", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? dj_ls { get; set; }

        [Property(Name = "批发价", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? dj_pf { get; set; }

        [Property(Name = "进货价", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? dj_jh { get; set; }

        [Property(Name = "配送价", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? dj_ps { get; set; }

        [Property(Name = "规格", Width = 100)]
        public string gg { get; set; }

        /// <summary>
        /// yxq is labelled 有效期 here, where Td_CgBody uses 保质期 for the same property.
        /// </summary>
        [Property(Name = "有效期", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public int? yxq { get; set; }

        /// <summary>
        /// sort_id is the only member attributed with Visible = false here; in Td_CgBody it has no
        /// attribute at all.
        /// </summary>
        [Property(Name = "排序号", Width = 100, Visible = false)]
        public int? sort_id { get; set; }

        /// <summary>
        /// scrq is a nullable DateTime and stays null when no date is given.
        /// </summary>
        [Property(Name = "生产日期", Width = 100)]
        public DateTime? scrq { get; set; }

        [Property(Name = "备注", Width = 100, ReadOnly = false)]
        public string bz { get; set; }


        /// <summary>
        /// 修改时使用
        /// </summary>
        public string id { get; set; }

        public string id_sp { get; set; }

        public string id_kcsp { get; set; }

        public string id_shopsp { get; set; }

        /// <summary>
        /// sl_total and zhl carry no attribute and stay null until set.
        /// </summary>
        public decimal? sl_total { get; set; }

        /// <summary>
        /// 查询时使用
        /// </summary>
        public decimal? zhl { set; get; }
    }
}
