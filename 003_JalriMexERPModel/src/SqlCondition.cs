/*
 * Describes WHERE conditions as objects. Each condition class passes its operator text to the
 * SqlBaseCondition constructor and keeps its values in get-only properties, so a condition cannot
 * change after it is built. SCBuild wraps each constructor in a short static factory.
 */
namespace JalriMex.ERP.Model
{
    /// <summary>
    /// 基本条件（=、&lt;&gt; 等）
    /// </summary>
    public class SqlBasicCondition : SqlBaseCondition
    {
        public SqlBasicCondition(string sqlOpt, object value) : base(sqlOpt)
        {
            Value = value;
        }

        public object Value { get; }
    }

    /// <summary>
    /// IN 条件
    /// </summary>
    public class SqlInCondition : SqlBaseCondition
    {
        /// <summary>
        /// The operator is fixed to in, and the whole collection travels as one object value.
        /// </summary>
        public SqlInCondition(object value) : base("in")
        {
            Value = value;
        }

        public object Value { get; }
    }

    /// <summary>
    /// LIKE 条件（值两边加 %）
    /// </summary>
    public class SqlLikeCondition : SqlBaseCondition
    {
        /// <summary>
        /// The operator is fixed to like. The constructor stores the value unchanged, so no % is
        /// added at this point.
        /// </summary>
        public SqlLikeCondition(object value) : base("like")
        {
            Value = value;
        }

        public object Value { get; }
    }

    /// <summary>
    /// BETWEEN 条件
    /// </summary>
    public class SqlBtCondition : SqlBaseCondition
    {
        /// <summary>
        /// Both bounds are kept in argument order, so Between(1, 5) stores 1 as Value1 and 5 as
        /// Value2.
        /// </summary>
        public SqlBtCondition(object value1, object value2) : base("between")
        {
            Value1 = value1;
            Value2 = value2;
        }

        public object Value1 { get; }

        public object Value2 { get; }
    }

    /// <summary>
    /// 文本条件（SQL 片段及其参数）
    /// </summary>
    public class SqlTextCondition : SqlBaseCondition
    {
        /// <summary>
        /// Passes an empty operator because the whole predicate lives in sqlWhere, with parameters
        /// holding the values that the fragment refers to.
        /// </summary>
        public SqlTextCondition(string sqlWhere, object parameters) : base(string.Empty)
        {
            SqlWhere = sqlWhere;
            Parameters = parameters;
        }

        public string SqlWhere { get; }

        public object Parameters { get; }
    }

    /// <summary>
    /// SQL 条件构造
    /// </summary>
    public static class SCBuild
    {
        /// <summary>
        /// Each factory returns the concrete type, so callers can read Value, Value1 or SqlWhere
        /// without a cast.
        /// </summary>
        public static SqlBasicCondition Equal(object value)
        {
            return new SqlBasicCondition("=", value);
        }

        public static SqlInCondition In(object value)
        {
            return new SqlInCondition(value);
        }

        public static SqlLikeCondition Like(object value)
        {
            return new SqlLikeCondition(value);
        }

        public static SqlBtCondition Between(object value1, object value2)
        {
            return new SqlBtCondition(value1, value2);
        }

        /// <summary>
        /// parameters defaults to null for a fragment that needs no values.
        /// </summary>
        public static SqlTextCondition Text(string sqlWhere, object parameters = null)
        {
            return new SqlTextCondition(sqlWhere, parameters);
        }
    }
}
