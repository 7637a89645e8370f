namespace JalriMex.ERP.Utility
{
    /// <summary>
    /// 工具基类
    /// </summary>
    public class BaseUtil
    {
        /// <summary>
        /// 配置文件读写
        /// </summary>
        protected static IniUtil ini = new IniUtil(null);
    }
}
