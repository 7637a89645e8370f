namespace Model
{
    /// <summary>
    /// 采购商品列表公用实体类
    /// </summary>
    public class cgsh_sp
    {
        /// <summary>
        /// 商品ID
        /// </summary>
        public string id_shopsp { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary>
        public string id_kcsp { get; set; }
        /// <summary>
        /// 商品ID
        /// </summary>
        public string id_sp { get; set; }

        /// <summary>
        /// 转换量
        /// </summary>
        public decimal zhl { get; set; }

        /// <summary>
        /// 采购数量
        /// </summary>
        public decimal sl { get; set; }
        /// <summary>
        /// 条码
        /// </summary>
        public string barcode { get; set; }
        /// <summary>
        /// 单位
        /// </summary>
        public string dw { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal dj { get; set; }
        /// <summary>
        /// 采购金额小计
        /// </summary>
        public decimal je { get; set; }

        /// <summary>
        /// 采购数量小计
        /// </summary>
        public decimal sl_total { get; set; }
        /// <summary>
        /// 库存数量小计
        /// </summary>
        public decimal sl_kc { get; set; }
    }
}
