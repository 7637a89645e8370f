/*
 * Pairs a SQL WHERE condition with its Dapper parameters, and both start empty rather than null.
 */
using Dapper;

namespace JalriMex.AI
{
    public class ParametersWithWhereSql
    {
        /// <summary>
        /// Sql查询条件
        /// </summary>
        public string SqlWhere { get; set; } = string.Empty;

        public DynamicParameters Parameters { get; set; } = new DynamicParameters();
    }
}
