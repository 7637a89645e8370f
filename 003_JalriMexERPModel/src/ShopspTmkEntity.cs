/*
 * Holds one product record as plain auto-properties with no logic, split into two regions: the
 * first for values such as names, stock and period figures, the second for the record's own
 * columns. Prices and quantities are nullable decimals, so an unset value reads null rather than
 * zero, while the byte flags and the int and long fields read 0 until assigned. Several values
 * appear twice under different names, such as mc_gys and name_gys or spfl_mc and name_spfl, and
 * nothing links them, so each must be set on its own.
 */
namespace JalriMex.ERP.Model
{
    /// <summary>，Td_baseshopsp
    /// </summary>
    public class ShopspTmkEntity
    {

        #region 表模型
        /// <summary>
        /// 编码
        /// </summary>
        public string bm { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string mc { get; set; }

        /// <summary>
        /// 条码
        /// </summary>
        public string barcode { get; set; }

        /// <summary>
        /// 助记码
        /// </summary>
        public string zjm { get; set; }

        /// <summary>
        /// Held as one string; the class does not split or parse it.
        /// </summary>
        public string dw_list { get; set; }


        public string source { get; set; }

        public string id_barcode { get; set; }

        /// <summary>
        /// 总货量
        /// </summary>
        public decimal? zhl_ysp { get; set; }

        /// <summary>
        /// 库存数量
        /// </summary>
        public decimal? sl_kc { get; set; }

        public string mc_gys { get; set; }

        /// <summary>
        /// 单包装
        /// </summary>
        public string dbz_dws { get; set; }

        /// <summary>
        /// A string here, unlike the decimal zk on the bill row classes, so it needs parsing before
        /// any arithmetic.
        /// </summary>
        public string zk { get; set; }

        /// <summary>
        /// Nullable, so an unset value stays null and is not counted as 0.
        /// </summary>
        public decimal? sl_jz { get; set; }

        public string spfl_mc { get; set; }

        public string shop_mc { get; set; }

        //期末数量
        public decimal? sl_qm { get; set; }

        //期末金额
        public decimal? je_qm { get; set; }

        //成本单价
        public decimal? dj_cb { get; set; }

        //批发价格
        public decimal? dj_pf_kh_sp { get; set; }

        //进货价格
        public decimal? dj_jh_gys_dj { get; set; }

        public string pp_mc { get; set; }

        public string id_masteruser { get; set; }

        #endregion

        #region 表结构

        /// <summary>
        /// Key of the record; as a string it stays null until assigned.
        /// </summary>
        public string id { get; set; }

        public string id_shop { get; set; }

        public string id_sp { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string dw { get; set; }

        public string id_kcsp { get; set; }

        public string id_spfl { get; set; }

        /// <summary>
        /// 总货量(只读,扫码时赋值就行)
        /// </summary>
        public decimal? zhl { get; set; }

        /// <summary>
        /// 产地
        /// </summary>
        public string cd { get; set; }

        /// <summary>
        /// A non-nullable byte, like the other byte flags below: a new instance reads 0, which
        /// cannot be told apart from a flag deliberately set to 0.
        /// </summary>
        public byte flag_state { get; set; }

        public byte flag_czfs { get; set; }

        /// <summary>
        /// 零售价
        /// </summary>
        public decimal? dj_ls { get; set; }

        /// <summary>
        /// 进货价
        /// </summary>
        public decimal? dj_jh { get; set; }

        /// <summary>
        /// The lower and upper stock bounds are separate nullable values; nothing in the class
        /// keeps the lower one at or below the upper.
        /// </summary>
        public decimal? sl_kc_min { get; set; }


        public decimal? sl_kc_max { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string bz { get; set; }

        /// <summary>
        /// 商品图片
        /// </summary>
        public string pic_path { get; set; }

        public string id_create { get; set; }

        /// <summary>
        /// Creation and edit times, like scrq further down, are stored as strings, so their format
        /// is whatever the writer supplied.
        /// </summary>
        public string rq_create { get; set; }

        public string id_edit { get; set; }

        public string rq_edit { get; set; }

        public byte flag_delete { get; set; }

        /// <summary>
        /// 会员价
        /// </summary>
        public decimal? dj_hy { get; set; }

        /// <summary>
        /// 保质期
        /// </summary>
        public int yxq { get; set; }

        public string id_gys { get; set; }

        /// <summary>
        /// 配送价
        /// </summary>
        public decimal? dj_ps { get; set; }

        /// <summary>
        /// 批发价
        /// </summary>
        public decimal? dj_pf { get; set; }

        /// <summary>
        /// 员工价
        /// </summary>
        public decimal? dj_ls_min { get; set; }

        public string name_gys { get; set; }

        public string id_view { get; set; }

        /// <summary>
        /// 是否保鲜
        /// </summary>
        public byte flag_bh { get; set; }

        /// <summary>
        /// 保鲜周期
        /// </summary>
        public int bhzq { get; set; }

        /// <summary>
        /// 起售数量
        /// </summary>
        public decimal? sl_bh_minsale { get; set; }

        /// <summary>
        /// 总量
        /// </summary>
        public decimal? zl { get; set; }

        /// <summary>
        /// 第二单位
        /// </summary>
        public string dw2 { get; set; }

        public string id_shop_create { get; set; }

        public string id_sp_ext { get; set; }

        public string gg { get; set; }

        /// <summary>
        /// 是否单包装
        /// </summary>
        public string flag_dbz { get; set; }

        /// <summary>
        /// 是否主商品
        /// </summary>
        public string flag_zsp { get; set; }

        /// <summary>
        /// 旧编码
        /// </summary>
        public string bm_old { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        public byte flag_type { get; set; }

        public string id_pp { get; set; }

        public string color { get; set; }

        public string size { get; set; }

        public string id_xtsp { get; set; }

        public string name_spfl { get; set; }

        /// <summary>
        /// 期初数量
        /// </summary>
        public decimal? sl_qc { get; set; }

        /// <summary>
        /// 期初金额
        /// </summary>
        public decimal? je_qc { get; set; }

        /// <summary>
        /// 期初成本
        /// </summary>
        public decimal? cb_qc { get; set; }

        /// <summary>
        /// 禁止会员折扣
        /// </summary>
        public byte flag_nozk { get; set; }

        /// <summary>
        /// 禁止积分
        /// </summary>
        public byte flag_nojf { get; set; }

        /// <summary>
        /// 口味信息
        /// </summary>
        public string taste_info { get; set; }

        public string mc_create { get; set; }

        public byte flag_fill_gys { get; set; }

        /// <summary>
        /// Extra levels beside dj_hy; each is nullable and set independently.
        /// </summary>
        public decimal? dj_hy2 { get; set; }
        public decimal? dj_hy3 { get; set; }

        /// <summary>
        /// Extra levels beside dj_pf, each nullable and independent of the others.
        /// </summary>
        public decimal? dj_pf2 { get; set; }
        public decimal? dj_pf3 { get; set; }
        public decimal? dj_pf4 { get; set; }

        public string scrq { get; set; }

        /// <summary>
        /// 鲜花类商品最低盈亏额
        /// </summary>
        public decimal? lykd { get; set; }

        /// <summary>
        /// Nullable like lykd above, and set independently of it.
        /// </summary>
        public decimal? lykd_cx { get; set; }


        public string mc_sizefl { get; set; }

        public string id_sizefl { get; set; }

        /// <summary>
        /// A non-nullable long, so a fresh instance holds 0 here and in nlast_kc.
        /// </summary>
        public long nlast_sp { get; set; }

        public long nlast_kc { get; set; }

        public string pic_min { get; set; }

        public string pic_min1 { get; set; }

        /// <summary>
        /// One string, independent of dw and dw2.
        /// </summary>
        public string dw_jz { get; set; }

        /// <summary>
        /// Nullable decimals, stored exactly as given with no scaling by the class.
        /// </summary>
        public decimal? tax_rate_in { get; set; }

        public decimal? tax_rate_out { get; set; }

        public string path_spfl { get; set; }

        /// <summary>
        /// An int? rather than a byte like the other flags, so it can hold null as well as 0.
        /// </summary>
        public int? flag_dayclear { get; set; }
        #endregion
    }
}
