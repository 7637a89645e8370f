using System.Collections.Generic;

namespace Model
{
    // 基础实体
    public class BaseResult
    {
        /// <summary>
        /// 请求是否成功
        /// </summary>
        public bool Success { get; set; } = false;
        /// <summary>
        /// 大类
        /// </summary>
        public Enums.ErrorLevel Level { get; set; }
        /// <summary>
        /// 返回消息
        /// </summary>
        public List<string> Message { get; set; } = new List<string>();
        /// <summary>
        /// 返回数据
        /// </summary>
        public object Data { get; set; } = null;
        /// <summary>
        /// 错误编码
        /// </summary>
        public int Result { get; set; }
        /// <summary>
        /// 收款汇总中选择了打印销售小票
        /// </summary>
        public bool isPrintSale { get; set; }
    }

}
