/*
 * Extensions: append a sequence to an IList, gather selected keys into a HashSet, compare strings
 * ordinally ignoring case.
 */
using System;
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    public static class CollectionExtensions
    {
        public static void AddRange<T>(this IList<T> list, IEnumerable<T> items)
        {
            // The items are read into a new list before any add, so a list can be appended to
            // itself.
            foreach (T item in new List<T>(items))
                list.Add(item);
        }

        public static HashSet<TKey> ToHashSet<T, TKey>(this IEnumerable<T> items, Func<T, TKey> keySelector)
        {
            HashSet<TKey> keys = new HashSet<TKey>();
            foreach (T item in items)
                keys.Add(keySelector(item));
            return keys;
        }

        public static bool IsEqualIgnCase(this string value, string other)
        {
            return string.Equals(value, other, StringComparison.OrdinalIgnoreCase);
        }
    }
}
