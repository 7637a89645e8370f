/*
 * Reports whether two objects differ by comparing the ToString text of each public property of
 * source's runtime type with the same-named property on current, stopping at the first mismatch.
 */
using System;

namespace JalriMex.AI
{
    /// <summary>
    /// 对象比较类，如果类型明确可以使用ConvertUtil.ToDestinationType转换，这样会更安全
    /// </summary>
    public class ComparisonUtil
    {
        /// <summary>
        /// 判断是否有差异
        /// </summary>
        /// <typeparam name="T1"></typeparam>
        /// <typeparam name="T2"></typeparam>
        /// <param name="source"></param>
        /// <param name="current"></param>
        /// <returns></returns>
        public static bool Difference<T1, T2>(T1 source, T2 current)
        {
            // If either side is null, the result is "no difference".
            if (source == null || current == null)
            {
                return false;
            }

            Type sourceType = source.GetType();
            Type currentType = current.GetType();

            foreach (var item in sourceType.GetProperties())
            {
                string name = item.Name;
                string sourceValue = item.GetValue(source, null)?.ToString();
                // A property missing on current reads as null, and comparing text makes int 5 and
                // string "5" equal.
                string currentValue = currentType.GetProperty(name)?.GetValue(current, null)?.ToString();

                if (sourceValue != currentValue)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
