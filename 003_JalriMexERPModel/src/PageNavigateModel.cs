/*
 * Generic paged response wrapper: Data holds a page of type T, totals are strings, and the success
 * flag exists in two casings.
 */
using System.Collections;
using System.Collections.Generic;

namespace JalriMex.ERP.Model
{
    public class PageNavigateModel<T>
    {
        public string Total { get; set; }

        /// <summary>
        /// 数据总数
        /// </summary>
        public string TotalCount { get; set; }
        public T Data { get; set; }
        public IList Message { get; set; }
        public bool Success { get; set; }
        public bool success { get; set; }
    }
}
