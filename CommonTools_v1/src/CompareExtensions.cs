/*
 * Adds In, which tells whether a value equals any of the listed values using default equality.
 */
using System;
using System.Linq;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    public static class CompareExtensions
    {
        public static bool In<T>(this T item, params T[] items)
        {
            // Null fails; an empty list returns false.
            if (items == null)
                throw new ArgumentNullException("items");

            return items.Contains(item);
        }
    }
}
