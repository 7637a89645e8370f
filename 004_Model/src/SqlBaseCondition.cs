namespace Model
{
    /// <summary>
    /// 模糊查询码和名称
    /// </summary>
    public class SqlBaseCondition
    {
        /// <summary>
        /// The query text is given only here. The protected setter lets only derived types change
        /// SqlOpt later.
        /// </summary>
        public SqlBaseCondition(string sqlOpt)
        {
            SqlOpt = sqlOpt;
        }
        /// <summary>
        /// 查询码
        /// </summary>
        public string SqlOpt { get; protected set; }
    }
}
