/*
 * Holds one product row as plain automatic properties with no normalization: strings and nullable
 * values keep null as given, and non-nullable numbers, flags and booleans start at 0 or false.
 * Unlike the wrapped models beside it, nothing here turns null into string.Empty or 0, and there
 * is no Clone.
 */
namespace JalriMex.ERP.Model
{
    public class Tb_Shopsp_DBZ
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int xh { get; set; }
        /// <summary>
        /// Text properties such as id_shopsp, barcode and mc read null on a new object, so callers
        /// must check for null before string operations.
        /// </summary>
        public string id_shopsp { get; set; }
        public string id_sp { get; set; }
        public string id_kcsp { get; set; }
        public string id_xtsp { get; set; }
        public string barcode { get; set; }
        public string bm { get; set; }
        public string mc { get; set; }
        public byte flag_czfs { get; set; }
        public string dw { get; set; }
        public string gg { get; set; }
        /// <summary>
        /// zhl is a plain decimal and starts at 0, while the dj_ properties below are decimal? and
        /// start null, so the two groups need different empty checks.
        /// </summary>
        public decimal zhl { get; set; }
        public decimal? dj_ls { get; set; }
        public decimal? dj_jh { get; set; }
        public decimal? dj_hy { get; set; }
        public decimal? dj_hy2 { get; set; }
        public decimal? dj_hy3 { get; set; }
        public decimal? dj_ps { get; set; }
        public decimal? dj_pf { get; set; }
        public decimal? dj_pf2 { get; set; }
        public decimal? dj_pf3 { get; set; }
        public decimal? dj_pf4 { get; set; }
        public string color { get; set; }
        public string size { get; set; }
        public byte flag_state { get; set; }
        /// <summary>
        /// 编辑类型（0：默认编辑模式、1：定价商品编辑模式）
        /// 默认编辑模式：value1-所选单位、value2-单位真实名称、value3-是否不存在、value4-是否新单位）
        /// </summary>
        public byte flag_edit { get; set; }

        /// <summary>
        /// 所选单位
        /// </summary>
        public string selectDw { get; set; }
        /// <summary>
        /// 赢亏底价
        /// </summary>
        public decimal? lykd { get; set; }
        /// <summary>
        /// 赢亏底价（城乡）
        /// </summary>
        public decimal? lykd_cx { get; set; }
        /// <summary>
        /// bzsNew and dwNew are bool and read false until set.
        /// </summary>
        public bool bzsNew { get; set; }
        /// <summary>
        /// 是否是新单位
        /// </summary>
        public bool dwNew { get; set; }
        /// <summary>
        /// 产地
        /// </summary>
        public string cd { get; set; }
        /// <summary>
        /// 生产日期
        /// </summary>
        public System.DateTime? scrq { get; set; }
        /// <summary>
        /// 供应商名称
        /// </summary>
        public string mc_gys { get; set; }
        /// <summary>
        /// 门店名称
        /// </summary>
        public string shop_name { get; set; }
        /// <summary>
        /// 商品类别名称
        /// </summary>
        public string spfl_mc { get; set; }
        /// <summary>
        /// 商品状态名称
        /// </summary>
        public string flag_state_name { get; set; }
        /// <summary>
        /// 最小库存预警
        /// </summary>
        public decimal sl_kc_min { get; set; }
        /// <summary>
        /// 最大库存预警
        /// </summary>
        public decimal sl_kc_max { get; set; }
        /// <summary>
        /// bhzq, sl_kc_min, sl_kc_max and sl_bh_minsale are non-nullable, so an unset value reads 0
        /// and cannot be told apart from an explicit 0.
        /// </summary>
        public int bhzq { get; set; }
        /// <summary>
        /// 最小保价数量
        /// </summary>
        public decimal sl_bh_minsale { get; set; }
    }
}
