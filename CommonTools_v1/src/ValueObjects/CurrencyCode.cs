/*
 * Wraps a currency code string as a value object whose equality and hash code come from that
 * string, so it can serve as a dictionary or set key.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.ValueObjects
{
    /// <summary>
    /// An ISO 4217 currency code. Two instances with the same code are equal.
    /// </summary>
    [Serializable]
    public class CurrencyCode : IEquatable<CurrencyCode>
    {
        private readonly string _code;

        public CurrencyCode(string code)
        {
            // Null is refused, so every instance holds a string and GetHashCode cannot fail.
            if (code == null)
                throw new ArgumentNullException("code");
            _code = code;
        }

        public string Code
        {
            get { return _code; }
        }

        public bool Equals(CurrencyCode other)
        {
            // Ordinal comparison with no case folding: "eur" and "EUR" are different currencies
            // here.
            return !ReferenceEquals(null, other) && other._code == _code;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as CurrencyCode);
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
