namespace System.Windows.Forms
{
    /// <summary>
    /// 分页参数：页码和每页条数
    /// </summary>
    public class Pagination
    {
        /// <summary>
        /// 页码，从 0 开始
        /// </summary>
        public int page { get; set; }

        /// <summary>
        /// 每页条数
        /// </summary>
        public int pageSize { get; set; }
    }
}
