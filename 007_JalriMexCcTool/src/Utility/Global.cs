namespace JalriMex.CcTool.Utility
{
    /// <summary>
    /// 全局常量
    /// </summary>
    public class Global
    {
        /// <summary>
        /// 配置文件中记住的登录信息节
        /// </summary>
        public const string Remember = "REMEMBER";

        /// <summary>
        /// 接口签名密钥
        /// </summary>
        public const string SignKey = "YOUR_SIGN_TOKEN";

        /// <summary>
        /// 本地价签服务名
        /// </summary>
        public const string ServiceName = "JalriMex.EslService";

        /// <summary>
        /// 按重量计价的单位
        /// </summary>
        public const string WeightUnit = "kg,公斤,千克,斤,500g,g,克,两";

        public const string DefaultFontName = "微软雅黑";

        /// <summary>
        /// Excel 导入的列对应配置
        /// </summary>
        public static string ItemConfig => DirUtil.CacheDir + "itemconfig.json";
    }
}
