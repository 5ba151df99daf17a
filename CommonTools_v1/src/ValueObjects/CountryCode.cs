/*
 * Wraps a country code string as a value object whose equality and hash code come from that
 * string, so two instances holding the same text act as one key in a dictionary or set.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ValueObjects
{
    /// <summary>
    /// An ISO 3166 alpha-2 country code. Two instances with the same code are equal.
    /// </summary>
    [Serializable]
    public class CountryCode : IEquatable<CountryCode>
    {
        private readonly string _code;

        public CountryCode(string code)
        {
            // Refusing null here lets Equals and GetHashCode use _code without checking it.
            if (code == null)
                throw new ArgumentNullException("code");
            _code = code;
        }

        public string Code
        {
            get { return _code; }
        }

        public bool Equals(CountryCode other)
        {
            // The string comparison is ordinal and case-sensitive, so "no" and "NO" are different
            // codes.
            return !ReferenceEquals(null, other) && other._code == _code;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as CountryCode);
        }

        public override int GetHashCode()
        {
            return _code.GetHashCode();
        }

        public override string ToString()
        {
            return _code;
        }
    }
}
