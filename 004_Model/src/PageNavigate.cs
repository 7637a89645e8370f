using System.Collections;
using System.Diagnostics;

namespace Model
{
    /// <summary>
    /// 自定义分页结果类
    /// </summary>
    [DebuggerDisplay("Success = {Success}, Message = {Message.Count > 0 ? Message[0] : null}, TotalCount = {TotalCount}, Data = {Data}, Total={Total}")]
    public class PageNavigate
    {
        /// <summary>
        /// 数据库中总数
        /// </summary>
        public object Total;
        /// <summary>
        /// 数据库中总记录数
        /// </summary>
        public int TotalCount;
        /// <summary>
        /// 总共有多少数据
        /// </summary>
        public int PageCount;
        /// <summary>
        /// 查询的结果
        /// </summary>
        public object Data;
        /// <summary>
        /// 存储查询、返回的错误消息
        /// </summary>
        public IList Message;

        /// <summary>
        /// 标识sql是否执行
        /// </summary>
        public bool Success { get; set; }
    }
}
