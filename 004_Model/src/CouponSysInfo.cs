namespace Model
{
    /// <summary>
    /// 代金券服务Url和Key
    /// </summary>
    public class CouponSysInfo
    {
        /// <summary>
        /// 代金券服务地址
        /// </summary>
        public string URL { get; set; }

        /// <summary>
        /// 代金券服务AppID
        /// </summary>
        public string APPID { get; set; }

        /// <summary>
        /// 代金券服务AppKey
        /// </summary>
        public string APPKEY { get; set; }
    }
}
