/*
 * One wide, serializable flat object with no behaviour, mixing string codes and names with numeric
 * amounts. Its numeric types are not uniform: dj_ls and dj_jh are double while every other dj_
 * member is decimal, and sl_kc is a string while the other sl_ members are decimal. Two separate
 * nlast strings come at the end.
 */
using System;

namespace Model
{
    [Serializable]
    public class Tb_ShopspService
    {
        public string dw_list { set; get; }
        public string source { set; get; }
        public string id_barcode { set; get; }
        public string zhl_ysp { set; get; }
        /// <summary>
        /// sl_kc is a string, while sl_qm, sl_kc_min and sl_kc_max are decimals. Comparing sl_kc
        /// with them requires parsing it first.
        /// </summary>
        public string sl_kc { get; set; }

        public string mc_gys { get; set; }

        public string spfl_mc { set; get; }
        public string shop_mc { set; get; }
        /// <summary>
        /// sl_qm and je_qm are independent decimals; neither is derived from the other or from any
        /// dj_ price here.
        /// </summary>
        public decimal sl_qm { set; get; }
        public decimal je_qm { set; get; }
        public decimal dj_cb { set; get; }
        public decimal dj_pf_kh_sp { set; get; }
        public decimal dj_jh_gys_dj { set; get; }
        public string pp_mc { set; get; }
        public string id_masteruser { set; get; }
        public string id { set; get; }
        public string id_shop { set; get; }
        public string id_sp { set; get; }
        public string dw { set; get; }
        public string id_kcsp { set; get; }
        public string bm { set; get; }
        public string mc { set; get; }
        public string id_spfl { set; get; }
        public string barcode { set; get; }
        public string zjm { set; get; }
        /// <summary>
        /// zhl is a decimal, while zhl_ysp above it is a string.
        /// </summary>
        public decimal zhl { set; get; }
        public string cd { set; get; }
        /// <summary>
        /// flag_state and flag_czfs are non-nullable bytes, so an unset flag reads 0 and cannot be
        /// told apart from an explicit 0.
        /// </summary>
        public Byte flag_state { set; get; }
        public Byte flag_czfs { set; get; }
        /// <summary>
        /// dj_ls and dj_jh are double, unlike the decimal price fields. C# needs an explicit cast
        /// to mix them; for example, dj_ls - dj_hy will not compile without converting one side.
        /// </summary>
        public double dj_ls { set; get; }
        public double dj_jh { set; get; }
        public decimal sl_kc_min { set; get; }
        public decimal sl_kc_max { set; get; }
        public string bz { set; get; }
        public string pic_path { set; get; }
        public string id_create { set; get; }
        public string rq_create { set; get; }
        public string id_edit { set; get; }
        public string rq_edit { set; get; }
        public byte flag_delete { set; get; }
        public decimal dj_hy { set; get; }
        /// <summary>
        /// yxq is a decimal here, whereas Tb_Dzc.yxq is a string.
        /// </summary>
        public decimal yxq { set; get; }
        public string id_gys { set; get; }
        public decimal dj_ps { set; get; }
        public decimal dj_pf { set; get; }
        public decimal dj_ls_min { set; get; }
        public string name_gys { set; get; }
        public string id_view { set; get; }
        public byte flag_bh { set; get; }
        public decimal bhzq { set; get; }
        public decimal sl_bh_minsale { set; get; }
        public decimal zl { set; get; }
        public string dw2 { set; get; }
        public string id_shop_create { set; get; }
        public string id_sp_ext { set; get; }
        public string gg { set; get; }
        /// <summary>
        /// The byte flags from flag_dbz onward, and later flag_nozk, flag_nojf and flag_fill_gys,
        /// all default to 0.
        /// </summary>
        public byte flag_dbz { set; get; }
        public byte flag_zsp { set; get; }
        public string bm_old { set; get; }
        public byte flag_type { set; get; }
        public string id_pp { set; get; }
        public string color { set; get; }
        public string size { set; get; }
        public string id_xtsp { set; get; }
        public string name_spfl { get; set; }
        /// <summary>
        /// sl_qc, je_qc and cb_qc are stored values. Nothing here relates them to sl_qm or je_qm.
        /// </summary>
        public decimal sl_qc { get; set; }
        public decimal je_qc { get; set; }
        public decimal cb_qc { get; set; }
        public byte flag_nozk { get; set; }
        public byte flag_nojf { get; set; }
        public string taste_info { get; set; }
        public string mc_create { get; set; }
        public byte flag_fill_gys { get; set; }
        /// <summary>
        /// The extra price tiers dj_hy2, dj_hy3 and dj_pf2 to dj_pf4 are decimals that start at 0,
        /// not null, so an unset tier looks like a zero price.
        /// </summary>
        public decimal dj_hy2 { get; set; }
        public decimal dj_hy3 { get; set; }
        public decimal dj_pf2 { get; set; }
        public decimal dj_pf3 { get; set; }
        public decimal dj_pf4 { get; set; }
        /// <summary>
        /// scrq is a string, so no date format is checked.
        /// </summary>
        public string scrq { get; set; }
        public decimal lykd { get; set; }
        public decimal lykd_cx { get; set; }
        public string mc_sizefl { get; set; }
        public string id_sizefl { get; set; }
        /// <summary>
        /// 商品基础nlast
        /// </summary>
        public string nlast_sp { set; get; }
        /// <summary>
        /// 商品库存nlast
        /// </summary>
        public string nlast_kc { set; get; }
    }
}
