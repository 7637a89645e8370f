using System;

namespace JalriMex.AI
{
    /// <summary>
    /// String扩展方法
    /// </summary>
    public static class StringExtension
    {
        /// <summary>
        /// 扩展Contains方法,增加忽略大小写选项
        /// </summary>
        /// <param name="source"></param>
        /// <param name="value"></param>
        /// <param name="comparisonType"></param>
        /// <returns></returns>
        public static bool Contains(this String source, String value, StringComparison comparisonType)
        {
            // A null source throws NullReferenceException; an empty value always returns true.
            return source.IndexOf(value, comparisonType) >= 0;
        }
    }
}
