/*
 * Adds lazy key-based de-duplication and a side-effect loop to any sequence.
 */
using System;
using System.Collections.Generic;

namespace Utility
{
    /// <summary>
    /// 序列扩展方法
    /// </summary>
    public static class EnumerableExtension
    {
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            HashSet<TKey> seenKeys = new HashSet<TKey>();
            foreach (TSource element in source)
            {
                // HashSet.Add returns false for a key already seen, so only the first element for
                // each key is yielded.
                if (seenKeys.Add(keySelector(element)))
                    yield return element;
            }
        }

        public static void Foreach<T>(this IEnumerable<T> rawEnableList, Action<T> actionDo)
        {
            foreach (T item in rawEnableList)
            {
                // A null action still enumerates the whole sequence, doing nothing for each item.
                if (actionDo != null)
                    actionDo(item);
            }
        }
    }
}
