namespace JalriMex.AI
{
    /// <summary>
    /// 服务返回状态（ServiceResult.State 的取值）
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
    }
}
