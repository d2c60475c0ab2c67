/*
 * Lazily yields the first element for each key chosen by keySelector, using a HashSet with the
 * key's default equality, so keys 1, 2, 1 yield only the first two elements.
 */
using System;
using System.Collections.Generic;

namespace Utility
{
    /// <summary>
    /// DIST对象拓展
    /// </summary>
    public static class EnumerableExtension
    {
        public static IEnumerable<TSource> DistinctBy<TSource, TKey>(this IEnumerable<TSource> source, Func<TSource, TKey> keySelector)
        {
            HashSet<TKey> distinctSet = new HashSet<TKey>();
            foreach (TSource v in source)
            {
                if (distinctSet.Add(keySelector(v)))
                {
                    yield return v;
                }
            }
        }
    }
}
