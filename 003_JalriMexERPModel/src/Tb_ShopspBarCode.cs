namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 商品条码编号
    /// </summary>
    public class Tb_ShopspBarCode
    {
        /// <summary>
        /// 生成的商品Barcode
        /// </summary>
        public string barcode { get; set; }
        /// <summary>
        /// 生成的商品Bm
        /// </summary>
        public string bm { get; set; }
    }
}
