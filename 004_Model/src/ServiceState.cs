namespace Model
{
    /// <summary>
    /// 服务返回状态
    /// </summary>
    public static class ServiceState
    {
        /// <summary>
        /// 完成
        /// </summary>
        public static string Done = "Done";
        /// <summary>
        /// 失败
        /// </summary>
        public static string Fail = "Fail";
        /// <summary>
        /// 异常状态（过期）
        /// </summary>
        public static string Exp = "Exp";
    }
}
