namespace JalriMex.AI
{
    /// <summary>
    /// 生成图片方式
    /// </summary>
    public enum ImgCreateWay
    {
        /// <summary>
        /// 指定宽高缩放（可能变形）
        /// </summary>
        HW,
        /// <summary>
        /// 指定宽，高按比例
        /// </summary>
        W,
        /// <summary>
        /// 指定高，宽按比例
        /// </summary>
        H,
        /// <summary>
        /// 指定宽高裁减（不变形）
        /// </summary>
        Cut
    }
}
