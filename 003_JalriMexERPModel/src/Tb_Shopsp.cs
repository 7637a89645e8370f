/*
 * Maps one shop product row to table tb_shopsp through the Table attribute, carrying its codes,
 * price fields, byte flags and many numeric fields. Only six properties have display metadata:
 * barcode, bm, mc, zjm, dw and dj_jh. The xh property wraps a private int, so reading it never
 * returns null.
 */
using System;
using System.Windows.Forms;

namespace JalriMex.ERP.Model
{
    [Table("tb_shopsp")]
    public class Tb_Shopsp
    {
        /// <summary>
        /// id uses the positional Property(false, true) form. Unlike TbGysDto, no property here
        /// sets IsPKey.
        /// </summary>
        [Property(false, true)]
        public string id { get; set; }
        [Property(Name = "商品条码", Width = 80)]
        public string barcode { get; set; }
        [Property(Name = "商品编码", Width = 103)]
        public string bm { get; set; }
        [Property(Name = "商品名称", Width = 80)]
        public string mc { get; set; }
        public string id_spfl { get; set; }
        public string id_shop { get; set; }
        public string id_sp { get; set; }
        public string id_kcsp { get; set; }
        public string gg { get; set; }
        public string cd { get; set; }
        [Property(Name = "助记码", Width = 40)]
        public string zjm { get; set; }
        public int yxq { get; set; }
        public decimal zhl { get; set; }
        [Property(Name = "单位", Width = 30)]
        public string dw { get; set; }
        public decimal dj_ls { get; set; }
        public decimal dj_hy { get; set; }
        [Property(Name = "进货价", Width = 50, Alignment = DataGridViewContentAlignment.MiddleRight)]
        public decimal dj_jh { get; set; }
        public decimal dj_ps { get; set; }
        public decimal dj_pf { get; set; }
        /// <summary>
        /// Flags are byte fields, so each holds 0 to 255 and defaults to 0. flag_dayclear is byte?
        /// and can be null instead.
        /// </summary>
        public byte flag_czfs { get; set; }
        public byte flag_state { get; set; }
        public string rq_create { get; set; }
        public byte flag_delete { get; set; }
        public string bz { get; set; }
        /// <summary>
        /// nlast is a long here, while Tb_GysBjDto and TbGysflVo keep nlast as a string.
        /// </summary>
        public long nlast { get; set; }
        /// <summary>
        /// The setter stores value.Value, or 0 when given null, and the getter widens _xh back to
        /// int?. Setting null and reading back therefore gives 0, never null.
        /// </summary>
        public int? xh { get=> _xh;set { if (value != null) _xh = value.Value; else _xh = 0; } }
        public string color { get; set; }
        public string size { get; set; }
        public string id_xtsp { get; set; }
        public byte flag_nozk { get; set; }
        public byte flag_nojf { get; set; }
        public string id_shop_create { get; set; }
        public byte flag_type { get; set; }
        /// <summary>
        /// dj_ls_min, dj_hy2, dj_hy3 and dj_pf2 to dj_pf4 are nullable, so an unset one reads as
        /// null. By contrast, dj_ls, dj_hy, dj_jh, dj_ps and dj_pf default to 0.
        /// </summary>
        public decimal? dj_ls_min { get; set; }
        public decimal? dj_hy2 { get; set; }
        public decimal? dj_hy3 { get; set; }
        public decimal? dj_pf2 { get; set; }
        public decimal? dj_pf3 { get; set; }
        public decimal? dj_pf4 { get; set; }
        public string id_gys { get; set; }
        public int sort_id { get; set; }
        public int gg_sort_id { get; set; }
        public int flag_gq { get; set; }
        public string dbzList { get; set; }
        public DateTime? scrq { get; set; }
        public byte? flag_dayclear { get; set; }
        public string dw_jz { get; set; }
        public decimal sl_kc_min { get; set; }
        public decimal sl_kc_max { get; set; }
        public decimal sl_qc { get; set; }
        public decimal cb_qc { get; set; }
        public decimal je_qc { get; set; }
        public decimal bhzq { get; set; }
        public byte flag_bh { get; set; }
        public decimal sl_bh_minsale { get; set; }
        public string id_pp { get; set; }
        public string pic_path { get; set; }
        /// <summary>
        /// _xh is declared here among the properties and is the only storage behind xh.
        /// </summary>
        private int _xh;
        /// <summary>
        /// 利益空间
        /// </summary>
        public decimal? lykd { get; set; }
        /// <summary>
        /// 粗秀利益空间
        /// </summary>
        public decimal? lykd_cx { get; set; }
        /// <summary>
        /// 捆绑商品ID
        /// </summary>
        public string id_sp_jz { get; set; }
        /// <summary>
        /// 组合商品数量
        /// </summary>
        public decimal? sl_jz { get; set; }
        /// <summary>
        /// 进项税率
        /// </summary>
        public decimal? tax_rate_in { get; set; }
        /// <summary>
        /// 销项税率
        /// </summary>
        public decimal tax_rate_out { get; set; }
        /// <summary>
        /// 重量
        /// </summary>
        public decimal zl { get; set; }
    }
}
