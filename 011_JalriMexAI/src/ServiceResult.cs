using static JalriMex.AI.Enums;

namespace JalriMex.AI
{
    /// <summary>
    /// General result envelope. Level uses Enums.ErrorLevel, and ErrorColumn is meant to name the
    /// field that caused a failure.
    /// </summary>
    public class ServiceResult
    {
        /// <summary>
        /// 状态
        /// </summary>
        public string State { get; set; }
        /// <summary>
        /// 状态信息
        /// </summary>
        public string Message { get; set; }
        /// <summary>
        /// 业务编号
        /// </summary>
        public string Number { get; set; }
        /// <summary>
        /// 返回的数据
        /// </summary>
        public object Data { get; set; }
        /// <summary>
        /// 错误级别
        /// </summary>
        public ErrorLevel Level { get; set; }
        /// <summary>
        /// 错误列名
        /// </summary>
        public string ErrorColumn { get; set; }
    }
}
