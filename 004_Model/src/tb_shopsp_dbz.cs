namespace Model
{
    /// <summary>
    /// One row per secondary barcode: bm links it to the product code, and each row carries its own
    /// unit, conversion rate and prices.
    /// </summary>
    public class tb_shopsp_dbz
    {
        /// <summary>
        /// 辅条码
        /// </summary>
        public string barcode { get; set; }
        /// <summary>
        /// 商品编码
        /// </summary>
        public string bm { get; set; }
        /// <summary>
        /// 商品名称
        /// </summary>
        public string mc { get; set; }
        /// <summary>
        /// 计量单位
        /// </summary>
        public string Dw { get; set; }
        /// <summary>
        /// 换算率/转换倍率
        /// </summary>
        public decimal Zhl { get; set; }
        /// <summary>
        /// 进货单价
        /// </summary>
        public decimal dj_jh { get; set; }
        /// <summary>
        /// 零售价
        /// </summary>
        public decimal dj_ls { get; set; }
        /// <summary>
        /// 会员价
        /// </summary>
        public decimal dj_hy { get; set; }
        /// <summary>
        /// 配送价
        /// </summary>
        public decimal dj_ps { get; set; }

        /// <summary>
        /// 称重方式
        /// </summary>
        public string flag_czfs { get; set; }
    }
}
