using System;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
  public static class DecimalExtensions
  {
    public static bool IsExactInteger(this decimal value)
    {
      // Element 3 holds the sign in bit 31 and the scale in bits 16 to 23.
      int flags = Decimal.GetBits(value)[3];
      int exp = (flags & 0x00FF0000);

      // A scale of zero is required, so 5.0m (scale 1) returns false although its value is whole.
      return exp == 0;
    }
    /// <summary>
    /// Returns the scale of the decimal.
    /// Example, a decimal in .NET is as follows: d = 1234.5678
    /// 
    /// Significand is "12345678"
    /// Exponent is "10^-4"
    /// Scale is "4"
    /// </summary>
    public static int Exponent(this decimal value)
    {
      // Shift moves the scale bits down, e.g. 1234.5678m gives 4.
      return (decimal.GetBits(value)[3] & 0x00FF0000) >> 16;
    }

    /// <summary>
    /// Returns the signed significand; throws when it exceeds the 32-bit low word, e.g. 12.34m
    /// gives 1234 and -12.34m gives -1234.
    /// </summary>
    public static int Mantissa(this decimal value)
    {
      int[] decimalPlaces = decimal.GetBits(value);

      if (decimalPlaces[1] != 0 || decimalPlaces[2] != 0
        || (decimalPlaces[0] < 0 && (decimalPlaces[0] != int.MinValue || (decimalPlaces[3] & 0x80000000L) == 0)))
      {
        throw new OverflowException("Value was either too large or too small for an Int32.");
      }

      int result = decimalPlaces[0];

      bool isNegative = ((decimalPlaces[3] & 0x80000000L) != 0);
      if (isNegative)
      {
        // Two's complement negation applies the sign bit kept separately in the flags word.
        result = ~result + 1;
      }

      return result;
    }

    public static long Mantissa64(this decimal value)
    {
      int[] decimalPlaces = decimal.GetBits(value);

      if (decimalPlaces[2] != 0)
      {
        throw new OverflowException("Value was either too large or too small for an Int64.");
      }

      // Combines the middle and low words as unsigned; a value needing all 64 bits turns negative
      // in the long.
      long result = ((long)(uint)decimalPlaces[1] << 32) | (uint)decimalPlaces[0];

      bool isNegative = ((decimalPlaces[3] & 0x80000000L) != 0);
      if (isNegative)
      {
        result = ~result + 1;
      }

      return result;
    }

    /// <summary>
    /// This method is used to extract the amount of positively scaled bits in this decimal. It can be useful if you want to disallow scales, or perhaps force a specific upper limit on the scaling, or simply for information for the user or client.
    /// </summary>
    /// <param name="value">The decimal to extract the scale from</param>
    /// <returns>The positive scale</returns>
    public static int GetDigits(this decimal value)
    {
      // http://stackoverflow.com/questions/763942/find-out-number-of-decimals-places-in-decimal-type
      var bits = decimal.GetBits(value);
      // Masking off the sign bit leaves only the scale, e.g. -1.250m gives 3, trailing zeros
      // included.
      var scale = (bits[3] & 0x7FFFFFFF) >> 16;

      return scale;
    }
  }
}
