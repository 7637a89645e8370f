using System.Collections.Generic;

namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 返回对象
    /// </summary>
    public class BaseResult
    {

        /// <summary>
        /// 信息消息
        /// </summary>
        public List<string> Message { get; set; } = new List<string>();

        #region IAdd接口

        /// <summary>
        /// 执行状态
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// 返回的数据对象，使用的时候自行转换
        /// </summary>
        public object Data { get; set; }

        /// <summary>
        /// 返回错误等级
        /// </summary>
        public Enums.ErrorLevel Level { get; set; }
        #endregion
    }
}
