namespace Model
{
    /// <summary>
    /// 云服务
    /// </summary>
    public class Data
    {
        /// <summary>
        /// 图片链接
        /// </summary>
        public string storelogo { get; set; }
        /// <summary>
        /// 商户名
        /// </summary>
        public string stroeName { get; set; }
        public string key { get; set; }
        /// <summary>
        /// 固定模板
        /// </summary>
        public string fixedValue { get; set; }
    }
    /// <summary>
    /// code is a string, so any status check compares text rather than a number.
    /// </summary>
    public class ServiceModel
    {
        public string code { get; set; }
        /// <summary>
        /// data holds null when the reply is built without a body.
        /// </summary>
        public Data data { get; set; }
        public string msg { get; set; }     
    }
}
