namespace JalriMex.AI
{
    /// <summary>
    /// 分页参数
    /// </summary>
    public class PageParameters
    {
        /// <summary>
        /// 当前页（从0开始）
        /// </summary>
        public int PageIndex { get; set; }

        /// <summary>
        /// 每页显示
        /// </summary>
        public int PageSize { get; set; }
    }
}
