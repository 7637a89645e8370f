namespace Model
{
    /// <summary>
    /// 查询销售的热销商品
    /// </summary>
    public class SaleHotSp
    {
        /// <summary>
        /// id
        /// </summary>
        public string id_shopsp { get; set; }

        /// <summary>
        /// 销售数量
        /// </summary>
        public decimal salecount { get; set; }

        /// <summary>
        /// 销售日期
        /// </summary>
        public string rq { get; set; }
    }
}
