namespace Model
{
    /// <summary>
    /// 次卡流水
    /// </summary>
    public class Tz_Hy_Timecardflow
    {
        /// <summary>
        /// 会员编码
        /// </summary>
        public string id_hy { get; set; }

        /// <summary>
        /// 单号
        /// </summary>
        public string dh { get; set; }

        /// <summary>
        /// 充送类型编号 51402201(次卡充值);51202202(次卡消费);51702205(次卡退次);51202203(次卡失效);51502204(次卡续费);51702206(次卡作废)
        /// </summary>
        public string id_lsjb { get; set; }

        /// <summary>
        /// 支付方式编号
        /// </summary>
        public string id_pay { get; set; }

        /// <summary>
        /// 支付方式类型(0权益1理财2其他)
        /// </summary>
        public string flag_pay_type { get; set; }

        /// <summary>
        /// 交易金额(这里不让统计出使用次数了，太麻烦，到时核算错误，从次卡单据表统计)
        /// </summary>
        public decimal je { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string bz { get; set; }

        /// <summary>
        /// 单据名称(次卡充值 次卡消费 次卡退次 次卡失效 次卡续费(延长次数) 次卡作废)
        /// </summary>
        public string bm_djlx { get; set; }

        /// <summary>
        /// 次卡单据号
        /// </summary>
        public string id_timecard { get; set; }

        /// <summary>
        /// 交易时间 yyyy-MM-dd 如果为空，则为当前发生时间
        /// </summary>
        public string times { get; set; }

        /// <summary>
        /// 开单人
        /// </summary>
        public string id_create { get; set; }

        /// <summary>
        /// 开单时间
        /// </summary>
        public string rq_create { get; set; }
    }
}
