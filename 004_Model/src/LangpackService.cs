using System.Collections.Generic;

namespace Model
{
    /// <summary>
    /// All the paging values are strings, so parse them before doing arithmetic. Total and
    /// TotalCount both exist, and nothing here keeps them equal.
    /// </summary>
    public class LangpackService
    {
        /// <summary>
        /// 数据集
        /// </summary>
        public List<Ts_Langpack> Data { get; set; }

        /// <summary>
        /// 总数：string类型易于服务器处理
        /// </summary>
        public string Total { get; set; }


        /// <summary>
        /// 页数
        /// </summary>
        public string PageIndex { get; set; }

        /// <summary>
        /// 每页记录数
        /// </summary>
        public string PageSize { get; set; }

        /// <summary>
        /// 总页数
        /// </summary>
        public string PageCount { get; set; }

        /// <summary>
        /// 总记录数
        /// </summary>
        public string TotalCount { get; set; }
    }
}
