namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 服务器返回数据格式
    /// </summary>
    public class ServiceResult
    {
        /// <summary>
        /// 服务应答状态
        /// </summary>
        public string State { get; set; }

        /// <summary>
        /// 应答消息
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// 单号编号
        /// </summary>
        public string Number { get; set; }

        /// <summary>
        /// 数据
        /// </summary>
        public object Data { get; set; }

        /// <summary>
        /// 错误等级
        /// </summary>
        public Enums.ErrorLevel Level { get; set; }

        /// <summary>
        /// 错误字段
        /// </summary>
        public string ErrorColumn { get; set; }

    }
}
