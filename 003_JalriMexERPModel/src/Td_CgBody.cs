/*
 * Describes one row of line-item data. Most properties carry a Property attribute giving a Chinese
 * display name, a width and, for numeric and flag columns, a DataGridViewContentAlignment. The
 * members from id onward have no attribute and hold keys and extra figures next to the displayed
 * ones.
 */
using System;
using System.Windows.Forms;

namespace JalriMex.ERP.Model
{
    public class Td_CgBody
    {
        /// <summary>
        /// check and flag_zs are bool, so each starts false; both are centred.
        /// </summary>
        [Property(Name = "全选", Width = 40, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool check { get; set; }

        [Property(Name = "序号", Width = 40, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public string xh { get; set; }

        [Property(Name = "赠送", Width = 40, Alignment = DataGridViewContentAlignment.MiddleCenter)]
        public bool flag_zs { get; set; }

        [Property(Name = "商品条码", Width = 100, ReadOnly = false)]
        public string barcode { get; set; }

        [Property(Name = "商品编码", Width = 100)]
        public string bm { get; set; }

        [Property(Name = "商品名称", Width = 200)]
        public string mc { get; set; }

        [Property(Name = "单位", Width = 50)]
        public string dw { get; set; }

        /// <summary>
        /// sl, dj and je are non-nullable decimals and start at 0, while zk and je_zk are nullable
        /// and stay null until set. Only barcode, sl, dj, zk, scrq and bz set ReadOnly = false
        /// explicitly.
        /// </summary>
        [Property(Name = "数量", Width = 80, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal sl { get; set; }

        [Property(Name = "单价", Width = 80, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj { get; set; }

        [Property(Name = "折扣", Width = 60, ReadOnly = false, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? zk { get; set; }

        [Property(Name = "折后价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? je_zk { get; set; }

        /// <summary>
        /// je is declared after zk and je_zk here, whereas Td_CgOrderBody declares je before them.
        /// </summary>
        [Property(Name = "金额", Width = 100, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal je { get; set; }

        [Property(Name = "库存数量", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? sl_kc { get; set; }

        [Property(Name = "零售价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? dj_ls { get; set; }

        [Property(Name = "批发价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? dj_pf { get; set; }

        [Property(Name = "进货价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? dj_jh { get; set; }

        [Property(Name = "配送价", Width = 80, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal? dj_ps { get; set; }

        [Property(Name = "规格", Width = 50)]
        public string gg { get; set; }

        /// <summary>
        /// yxq is a nullable int labelled 保质期; Td_CgOrderBody labels the same property 有效期.
        /// </summary>
        [Property(Name = "保质期", Width = 50, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public int? yxq { get; set; }

        /// <summary>
        /// sort_id has no Property attribute in this class, unlike its hidden counterpart in
        /// Td_CgOrderBody.
        /// </summary>
        public int? sort_id { get; set; }

        [Property(Name = "生产日期", ReadOnly = false, Width = 80)]
        public DateTime? scrq { get; set; }

        [Property(Name = "备注", Width = 300, ReadOnly = false)]
        public string bz { get; set; }


        /// <summary>
        /// 修改时使用
        /// </summary>
        public string id { get; set; }

        public string id_sp { get; set; }

        public string id_kcsp { get; set; }

        public string id_shopsp { get; set; }

        /// <summary>
        /// sl_total and zhl are nullable decimals with no attribute, so they carry no display name
        /// or width.
        /// </summary>
        public decimal? sl_total { get; set; }

        /// <summary>
        /// 查询时使用
        /// </summary>
        public decimal? zhl { set; get; }
    }
}
