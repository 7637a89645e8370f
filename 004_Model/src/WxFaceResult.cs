namespace Model
{
    /// <summary>
    /// All three values are strings with no initializer. sub_openid can be empty while openid is
    /// set.
    /// </summary>
    public class WxFaceResult
    {
        /// <summary>
        /// 条码
        /// </summary>
        public string face_code { get; set; }
        /// <summary>
        /// 用户openid
        /// </summary>
        public string openid { get; set; }
        /// <summary>
        /// 子商户openid 一般调服务商接口才有值
        /// </summary>
        public string sub_openid { get; set; }
    }
}
