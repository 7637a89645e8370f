namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 付款方式实体
    /// </summary>
    public class Tb_Pay
    {
        /// <summary>
        /// uuid
        /// </summary>
        public string id { get; set; }

        /// <summary>
        /// 名称
        /// </summary>
        public string mc { get; set; }

        /// <summary>
        /// 0其他 1现金 2刷卡 3支票 4转账 5赊销 6消费卷 7优惠卷 8代金券
        /// </summary>
        public int flag_type { get; set; }

        /// <summary>
        /// 停用 默认 0－否 1－是
        /// </summary>
        public string flag_stop { get; set; }

        /// <summary>
        /// 默认 0－否 1－是
        /// </summary>
        public string flag_default { get; set; }

        /// <summary>
        /// 排序号
        /// </summary>
        public string sort_id { get; set; }

    }
}
