/*
 * Shorthand factories for the two most common query conditions: equality and "in".
 */
namespace JalriMex.CcTool.Model
{
    /// <summary>
    /// 生成查询条件
    /// </summary>
    public class SCBuild
    {
        public static SqlBasicCondition Equal(object value)
        {
            return new SqlBasicCondition("=", value);
        }

        /// <summary>
        /// Always builds an "in" condition, because notIn keeps its default of false.
        /// </summary>
        public static SqlInCondition In(object value)
        {
            return new SqlInCondition(value);
        }
    }
}
