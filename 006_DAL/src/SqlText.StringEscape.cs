/*
 * Doubles each single quote so a value can sit inside a quoted SQL literal, and passes null
 * through unchanged.
 */
namespace DAL
{
    internal static class SqlText
    {
        public static string Escape(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }
    }
}
