namespace Model
{
    /// <summary>
    /// 前台存储采购商品资料的上次进价
    /// </summary>
   public class CgshLastdj
    {
        /// <summary>
        /// The last purchase price is keyed by shop, supplier and product, so each supplier keeps
        /// its own price.
        /// </summary>
        public string id_shop { get; set; }//店铺ID
        public string id_gys { get; set; }//供应商ID
        public string id_shopsp { get; set; }//前台商品ID
        public string id_sp { get; set; }//管理台商品ID
        public string id_kcsp { get; set; }//会员商品ID
        public decimal dj_last { get; set; }//进价
    }
}
