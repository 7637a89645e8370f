namespace Model
{
    /// <summary>
    /// Purchase receipt line. sl is counted in the purchase unit and zhl converts it to stock
    /// units, e.g. 2 boxes × 12 = 24. je is normally dj × sl.
    /// </summary>
    public class CgSh_2
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        public string id_sp { get; set; }

        /// <summary>
        /// 总库存
        /// </summary>
        public decimal sl_kc { get; set; }

        /// <summary>
        /// 门店商品ID
        /// </summary>
        public string id_shopsp { get; set; }

        /// <summary>
        /// 转换量
        /// </summary>
        public decimal zhl { get; set; }

        /// <summary>
        /// 会员商品ID
        /// </summary>
        public string id_kcsp { get; set; }

        /// <summary>
        /// 序号
        /// </summary>
        public int sort_id { get; set; }

        /// <summary>
        /// 进价
        /// </summary>
        public decimal dj { get; set; }

        /// <summary>
        /// 上次进价
        /// </summary>
        public decimal dj_last { get; set; }

        /// <summary>
        /// 数量
        /// </summary>
        public decimal sl { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string bz { get; set; }

        /// <summary>
        /// 条码
        /// </summary>
        public string barcode { get; set; }

        /// <summary>
        /// 数量小计
        /// </summary>
        public decimal sl_total { get; set; }

        /// <summary>
        /// 单位
        /// </summary>
        public string dw { get; set; }

        /// <summary>
        /// 生产日期
        /// </summary>
        public string scrq { get; set; }

        /// <summary>
        /// 金额
        /// </summary>
        public decimal je { get; set; }
    }
}
