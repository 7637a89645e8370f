namespace Model
{
    /// <summary>
    /// 自定义查询结果
    /// </summary>
    /// <typeparam name="T"></typeparam>
    public class GeneralResult<T>
    {
        /// <summary>
        /// 操作结果集
        /// </summary>
        public System.Collections.Generic.List<T> rList { get; set; }
        /// <summary>
        /// 记录总数
        /// </summary>
        public int total { get; set; }
    }
}
