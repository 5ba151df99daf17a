/*
 * Parses a dotted version string into an array of ints, and gives versions value equality, hashing
 * and ordering, so versions read from script names can be matched with ==.
 */
using System;
using System.Linq;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer
{
    /// <summary>
    /// A module version such as "1.0.68": numbers separated by dots, compared number by number.
    /// It is the node of the upgrade graph that DatabaseManager walks.
    /// </summary>
    public sealed class NumberVersion : IEquatable<NumberVersion>, IComparable<NumberVersion>
    {
        private readonly int[] _numbers;

        public NumberVersion(string version)
        {
            // int.Parse throws on an empty or non-numeric part, e.g. "1..2".
            _numbers = version.Trim().Split('.').Select(int.Parse).ToArray();
        }

        public static explicit operator NumberVersion(string version)
        {
            return new NumberVersion(version);
        }

        public static bool operator ==(NumberVersion a, NumberVersion b)
        {
            // Same reference, including both null, is equal; a null a with non-null b is not.
            return ReferenceEquals(a, b) || (!ReferenceEquals(a, null) && a.Equals(b));
        }

        public static bool operator !=(NumberVersion a, NumberVersion b)
        {
            return !(a == b);
        }

        public bool Equals(NumberVersion other)
        {
            return !ReferenceEquals(other, null) && _numbers.SequenceEqual(other._numbers);
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as NumberVersion);
        }

        public override int GetHashCode()
        {
            // Equal sequences hash alike; e.g. [1,0] gives (17*31+1)*31+0 = 16368.
            return _numbers.Aggregate(17, (hash, n) => hash * 31 + n);
        }

        public int CompareTo(NumberVersion other)
        {
            for (int i = 0; i < Math.Max(_numbers.Length, other._numbers.Length); i++)
            {
                // A missing part counts as 0, so 1.0 and 1.0.0 compare as 0 although Equals tells
                // them apart; 1.2 against 1.10 stops at index 1, since 2 < 10.
                int a = i < _numbers.Length ? _numbers[i] : 0;
                int b = i < other._numbers.Length ? other._numbers[i] : 0;
                if (a != b)
                {
                    return a.CompareTo(b);
                }
            }
            return 0;
        }

        public override string ToString()
        {
            return string.Join(".", _numbers);
        }
    }
}
