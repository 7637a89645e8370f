using Dapper;

namespace JalriMex.AI
{
    /// <summary>
    /// Sql参数
    /// </summary>
    public class ParametersWithFullSql
    {
        /// <summary>
        /// Sql语句
        /// </summary>
        public string Sql { get; set; } = string.Empty;

        /// <summary>
        /// Sql参数
        /// </summary>
        public DynamicParameters Parameters { get; set; } = new DynamicParameters();
    }
}
