namespace Model
{
    /// <summary>
    /// zl, dj and je are nullable because an unused entry has no last value; treat null as "none",
    /// not as zero.
    /// </summary>
    public class GoodsPay
    {
        /// <summary>
        /// 编号
        /// </summary>
        public string id { get; set; }
        public string id_masteruser { get; set; }
        public string id_shop { get; set; }
        /// <summary>
        /// 参与系统编号
        /// </summary>
        public string code_cz { get; set; }
        /// <summary>
        ///上次使用时间
        /// </summary>
        public string rq_sk { get; set; }
        /// <summary>
        ///上次使用重量
        /// </summary>
        public decimal? zl { get; set; }
        /// <summary>
        /// 上次使用单价
        /// </summary>
        public decimal? dj { get; set; }
        /// <summary>
        /// 上次使用金额
        /// </summary>
        public decimal? je { get; set; }
        /// <summary>
        /// 上次使用收款单号
        /// </summary>
        public string dh_sk { get; set; }
        /// <summary>
        /// 上次使用收款单流水号
        /// </summary>
        public string id_bill_mx { get; set; }
        public string id_create { get; set; }
        public string rq_create { get; set; }
    }
}
