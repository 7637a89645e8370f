namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 服务应答状态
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
        /// 错误
        /// </summary>
        public static string Error = "Error";
    }

    /// <summary>
    /// 窗体操作类型
    /// </summary>
    public enum FormOperType
    {
        Add,
        Edit,
        Copy,
        View
    }

    /// <summary>
    /// 操作类型
    /// </summary>
    public enum OperateType
    {
        Add,
        Edit,
        View
    }

    /// <summary>
    /// 启用标志（审核等）
    /// </summary>
    public enum ENEnableFlag
    {
        Disable = 0,
        Enabled = 1
    }

    /// <summary>
    /// 单据类型编码
    /// </summary>
    public enum EnumBillType
    {
        /// <summary>
        /// 采购订单
        /// </summary>
        JH010,
        /// <summary>
        /// 采购收货
        /// </summary>
        JH020
    }
}
