namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 类型：SqlBaseCondition
    /// 属性名称：SqlBaseCondition
    /// 功能描述：SQL条件基类
    ///</summary>
    public class SqlBaseCondition
    {
        /// <summary>
        /// SqlOpt changes only here or in derived classes, since its setter is protected.
        /// </summary>
        public SqlBaseCondition(string sqlOpt)
        {
            SqlOpt = sqlOpt;
        }

        /// <summary>
        /// SQL操作
        /// </summary>
        public string SqlOpt { get; protected set; }
    }
}
