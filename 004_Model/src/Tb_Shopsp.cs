using System;

namespace Model
{
    /// <summary>
    /// 门店商品（tb_shopsp）
    /// </summary>
    [Serializable]
    [Table("tb_shopsp")]
    public class Tb_Shopsp
    {
        /// <summary>
        /// 称重方式
        /// </summary>
        public enum CZFS
        {
            /// <summary>
            /// 计件
            /// </summary>
            Quantity = 0,
            /// <summary>
            /// 称重
            /// </summary>
            Weight = 1
        }

        [Property(false, true)]
        public string id { get; set; }
        public string id_shop { get; set; }
        public string id_sp { get; set; }
        /// <summary>
        /// 品牌
        /// </summary>
        public string id_pp { get; set; }
        public string id_kcsp { get; set; }
        public string id_xtsp { get; set; }
        public string id_spfl { get; set; }
        public string id_gys { get; set; }
        public string id_shop_create { get; set; }
        /// <summary>
        /// 条码
        /// </summary>
        public string barcode { get; set; }
        /// <summary>
        /// 编码
        /// </summary>
        public string bm { get; set; }
        /// <summary>
        /// 名称
        /// </summary>
        public string mc { get; set; }
        /// <summary>
        /// 助记码
        /// </summary>
        public string zjm { get; set; }
        /// <summary>
        /// 规格
        /// </summary>
        public string gg { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string dw { get; set; }
        /// <summary>
        /// 产地
        /// </summary>
        public string cd { get; set; }
        public string color { get; set; }
        public string size { get; set; }
        /// <summary>
        /// 保质期
        /// </summary>
        public int yxq { get; set; }
        /// <summary>
        /// 转换率
        /// </summary>
        public decimal zhl { get; set; }
        /// <summary>
        /// 零售价
        /// </summary>
        public decimal dj_ls { get; set; }
        public decimal dj_ls_min { get; set; }
        /// <summary>
        /// 会员价
        /// </summary>
        public decimal dj_hy { get; set; }
        public decimal dj_hy2 { get; set; }
        public decimal dj_hy3 { get; set; }
        /// <summary>
        /// 进货价
        /// </summary>
        public decimal dj_jh { get; set; }
        /// <summary>
        /// 配送价
        /// </summary>
        public decimal dj_ps { get; set; }
        /// <summary>
        /// 批发价
        /// </summary>
        public decimal dj_pf { get; set; }
        public decimal dj_pf2 { get; set; }
        public decimal dj_pf3 { get; set; }
        public decimal dj_pf4 { get; set; }
        /// <summary>
        /// 打包费
        /// </summary>
        public decimal dj_dabao { get; set; }
        /// <summary>
        /// 销项税率
        /// </summary>
        public decimal tax_rate_out { get; set; }
        /// <summary>
        /// 称重方式（CZFS）
        /// </summary>
        public int flag_czfs { get; set; }
        public int flag_state { get; set; }
        public int flag_delete { get; set; }
        public byte flag_type { get; set; }
        /// <summary>
        /// 不打折
        /// </summary>
        public int flag_nozk { get; set; }
        /// <summary>
        /// 不积分
        /// </summary>
        public int flag_nojf { get; set; }
        /// <summary>
        /// 采购状态
        /// </summary>
        public int flag_cgstate { get; set; }
        public int sort_id { get; set; }
        public string bz { get; set; }
        public string rq_create { get; set; }
        public string rq_edit { get; set; }
        public long nlast { get; set; }

        /// <summary>
        /// AI 识别相似度
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)]
        public decimal ai_sim { get; set; }
        /// <summary>
        /// 是否有商品图片
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)]
        public bool is_pic { get; set; }
        /// <summary>
        /// 折扣码
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)]
        public string zkm { get; set; }
        /// <summary>
        /// 电子秤条码类型
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)]
        public string dzc_type { get; set; }
        /// <summary>
        /// PLU 码
        /// </summary>
        [Property(DbIgnore.InsertAndUpdate)]
        public string plucode { get; set; }
    }
}
