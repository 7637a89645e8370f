/*
 * Describes one page of a paged result: the rows, total record count, page index, page size and
 * page count. PageData<T> types the rows, while PageData keeps them as a plain object.
 */
using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// 分页结果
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
        /// PageCount is a plain property and is not computed from DataCount and PageSize here. For
        /// example, 45 records at size 20 would need 3 pages, and the producer must set that value.
        /// </summary>
        public int PageCount { get; set; }
    }

    /// <summary>
    /// 分页结果（服务端返回，数据未定型）
    /// </summary>
    public class PageData
    {
        public object Data { get; set; }
        public long DataCount { get; set; }
        public int PageIndex { get; set; }
        public int PageSize { get; set; }
        public int PageCount { get; set; }
    }
}
