/*
 * Doubles single quotes so a value can sit inside a quoted SQL literal; null stays null.
 */
namespace DAL
{
    internal static class SqlText
    {
        internal static string Escape(object value)
        {
            return value?.ToString()?.Replace("'", "''");
        }
    }
}
