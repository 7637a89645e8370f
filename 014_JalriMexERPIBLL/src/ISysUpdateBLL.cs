namespace JalriMex.ERP.IBLL
{
    /// <summary>
    /// 程序升级接口
    /// </summary>
    public interface ISysUpdateBLL : IBaseBLL
    {
        /// <summary>
        /// 检查升级，需要升级时写出升级程序并返回 true
        /// </summary>
        bool ExecUpdate(byte[] bytes);
    }
}
