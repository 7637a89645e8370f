namespace Model
{
    /// <summary>
    /// 商品压铺代码
    /// </summary>
    public class tb_shopsp_ypdm
    {
        /// <summary>
        /// 条码
        /// </summary>
        public string barcode { get; set; }
        /// <summary>
        /// 压铺条码真正对应基础条码ID
        /// </summary>
        public string id_sp_barcode { get; set; }
    }
}
