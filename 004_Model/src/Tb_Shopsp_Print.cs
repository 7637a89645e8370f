namespace Model
{
    /// <summary>
    /// 商品，用于收银小票打印
    /// </summary>
    public class Tb_Shopsp_Print
    {
        /// <summary>
        /// 购买打印份数或数量总和
        /// </summary>
        public int count { get; set; }
        /// <summary>
        /// 购买打印份数名称
        /// </summary>
        public string id { get; set; }
        /// <summary>
        /// dj_ls and dj_jh are text and go to the print as given, while sl and je are decimal.
        /// count is int, so a summed fractional quantity cannot be stored in it.
        /// </summary>
        public string id_sp { get; set; }
        /// <summary>
        /// 商品条码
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
        /// 商品单位
        /// </summary>
        public string dw { get; set; }
        /// <summary>
        /// 商品规格
        /// </summary>
        public string gg { get; set; }
        /// <summary>
        /// 商品零售单价
        /// </summary>
        public string dj_ls { get; set; }
        /// <summary>
        /// 商品进价,为批发价
        /// </summary>
        public string dj_jh { get; set; }
        /// <summary>
        /// 商品备注
        /// </summary>
        public string bz { get; set; }
        /// <summary>
        /// 销售数量
        /// </summary>
        public decimal sl { get; set; }
        /// <summary>
        /// 金额
        /// </summary>
        public decimal je { get; set; }
    }
}
