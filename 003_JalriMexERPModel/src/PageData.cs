/*
 * Holds one page of results beside the total record count and paging figures, all as plain
 * settable properties.
 */
using System.Collections.Generic;

namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 分页数据
    /// </summary>
    public class PageData<T>
    {
        /// <summary>
        /// 当前页数据
        /// </summary>
        public IEnumerable<T> Data { get; set; }

        /// <summary>
        /// 总记录数
        /// </summary>
        public long DataCount { get; set; }

        public int PageIndex { get; set; }

        public int PageSize { get; set; }

        /// <summary>
        /// Nothing here derives this from DataCount and PageSize; whoever fills the page must set
        /// it.
        /// </summary>
        public int PageCount { get; set; }
    }
}
