namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 上传图片的返回结果
    /// </summary>
    public class UploadImageResult
    {
        /// <summary>
        /// 原图
        /// </summary>
        public string photo { get; set; }

        /// <summary>
        /// 缩小图
        /// </summary>
        public string photo_min { get; set; }

        /// <summary>
        /// 缩小后的略图
        /// </summary>
        public string photo_min1 { get; set; }
    }
}
