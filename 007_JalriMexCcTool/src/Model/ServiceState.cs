namespace JalriMex.CcTool.Model
{
    /// <summary>
    /// 服务返回状态（ServiceResult.State）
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
