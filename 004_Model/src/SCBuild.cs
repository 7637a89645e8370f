/*
 * Builds query conditions for the Model layer. Each SCBuild method creates one concrete condition
 * and returns it typed as SqlBaseCondition. Each condition class passes its operator text to the
 * base constructor and keeps its values in properties that only the constructor sets. Equal gives
 * "=", In gives "in", Like gives "like" and Between gives "between". Text gives an empty operator
 * with a raw WHERE fragment.
 */
namespace Model
{
    /// <summary>
    /// 查询条件构造：等于、IN、模糊、区间、自定义SQL文本
    /// </summary>
    public static class SCBuild
    {
        /// <summary>
        /// 等于
        /// </summary>
        public static SqlBaseCondition Equal(object value)
        {
            // Because the return type is the base class, a caller that needs Value must cast back
            // to SqlBasicCondition.
            return new SqlBasicCondition("=", value);
        }

        /// <summary>
        /// IN（集合）
        /// </summary>
        public static SqlBaseCondition In(object value)
        {
            return new SqlInCondition(value);
        }

        /// <summary>
        /// 模糊查询（%value%）
        /// </summary>
        public static SqlBaseCondition Like(object value)
        {
            // The value is stored as given, and neither this method nor the constructor adds %.
            return new SqlLikeCondition(value);
        }

        /// <summary>
        /// 区间（between value1 and value2）
        /// </summary>
        public static SqlBaseCondition Between(object value1, object value2)
        {
            // Bounds are kept in argument order: Between(10, 20) stores 10 as Value1 and 20 as
            // Value2.
            return new SqlBtCondition(value1, value2);
        }

        /// <summary>
        /// 自定义SQL条件文本，参数名在文本中自带
        /// </summary>
        public static SqlBaseCondition Text(string sqlWhere, object parameters = null)
        {
            // Calling it without parameters stores null, which suits a fragment that has no named
            // parameters.
            return new SqlTextCondition(sqlWhere, parameters);
        }
    }

    /// <summary>
    /// 比较条件（=、&gt;、&lt; 等）
    /// </summary>
    public class SqlBasicCondition : SqlBaseCondition
    {
        public SqlBasicCondition(string sqlOpt, object value) : base(sqlOpt)
        {
            Value = value;
        }
        /// <summary>
        /// The private setter means only the constructor assigns Value, so a built condition keeps
        /// the value it was given.
        /// </summary>
        public object Value { get; private set; }
    }

    /// <summary>
    /// IN 条件
    /// </summary>
    public class SqlInCondition : SqlBaseCondition
    {
        public SqlInCondition(object value) : base("in")
        {
            Value = value;
        }
        public object Value { get; private set; }
    }

    /// <summary>
    /// 模糊条件
    /// </summary>
    public class SqlLikeCondition : SqlBaseCondition
    {
        public SqlLikeCondition(object value) : base("like")
        {
            Value = value;
        }
        public object Value { get; private set; }
    }

    /// <summary>
    /// 区间条件
    /// </summary>
    public class SqlBtCondition : SqlBaseCondition
    {
        public SqlBtCondition(object value1, object value2) : base("between")
        {
            Value1 = value1;
            Value2 = value2;
        }
        public object Value1 { get; private set; }
        public object Value2 { get; private set; }
    }

    /// <summary>
    /// SQL 文本条件
    /// </summary>
    public class SqlTextCondition : SqlBaseCondition
    {
        /// <summary>
        /// An empty operator is passed because the fragment in sqlWhere carries its own comparison.
        /// </summary>
        public SqlTextCondition(string sqlWhere, object parameters) : base("")
        {
            SqlWhere = sqlWhere;
            Parameters = parameters;
        }
        public string SqlWhere { get; private set; }
        public object Parameters { get; private set; }
    }
}
