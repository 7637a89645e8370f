namespace Model
{
    /// <summary>
    /// Stocktake line. sl_total = sl × zhl in stock units; sl_yk is the difference from the book
    /// count and may be negative.
    /// </summary>
    public class kspd_sp
    {
        /// <summary>
        /// 序号
        /// </summary>
        public int sort_id { get; set; }
        /// <summary>
        /// 门店商品ID
        /// </summary>
        public string id_shopsp { get; set; }
        /// <summary>
        /// 会员商品ID
        /// </summary>
        public string id_kcsp { get; set; }
        /// <summary>
        /// 管理台商品ID
        /// </summary>
        public string id_sp { get; set; }
        /// <summary>
        /// 转换量
        /// </summary>
        public decimal zhl { get; set; }
        /// <summary>
        /// 盘点数量
        /// </summary>
        public decimal sl { get; set; }
        /// <summary>
        /// 数量小计
        /// </summary>
        public decimal sl_total { get; set; }
        /// <summary>
        /// 会员账号库存数量
        /// </summary>
        public decimal sl_kc { get; set; }
        /// <summary>
        /// 盘点账面数(正负)
        /// </summary>
        public decimal sl_yk { get; set; }
        /// <summary>
        /// 条码
        /// </summary>
        public string barcode { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string dw { get; set; }
        /// <summary>
        /// 进货价
        /// </summary>
        public decimal dj_jh { get; set; }
        /// <summary>
        /// 零售价
        /// </summary>
        public decimal dj_ls { get; set; }
        /// <summary>
        /// (账面)进货金额小计
        /// </summary>
        public decimal je_yk { get; set; }
        /// <summary>
        /// 进货价
        /// </summary>
        public decimal dj { get; set; }
    }
}
