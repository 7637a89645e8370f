namespace JalriMex.ERP.IBLL
{
    /// <summary>
    /// 本地数据库升级接口
    /// </summary>
    public interface IDbUpdateBLL : IBaseBLL
    {
        /// <summary>
        /// 升级数据库
        /// </summary>
        void Update();
    }
}
