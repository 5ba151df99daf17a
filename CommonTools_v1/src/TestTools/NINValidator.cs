/*
 * Checks whether a string is a valid number in one of three all-digit formats and reads a parity
 * digit from the first format. Each check requires an exact length of digits, then applies range
 * tests on leading digits and a weighted checksum. IsValidNIN accepts a string that any of the
 * three checks accepts, and IsFemale and IsMale first require IsRegular to accept it.
 */
using System;
using System.Text.RegularExpressions;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.TestTools
{
    /// <summary>
    /// Validates three number formats. Each public check first cleans its input with
    /// FodselsnummerConverter.CleanUpFodselsnummer.
    /// </summary>
    public class NINValidator
    {
        public bool IsValidNIN(string nin)
        {
            // A null or empty string is rejected before any cleaning.
            if (string.IsNullOrEmpty(nin) || (!IsRegular(nin) && !IsDnumber(nin) && !IsDUFNumber(nin)))
            {
                return false;
            }
            return true;
        }

        public bool IsRegular(string nin)
        {
            nin = FodselsnummerConverter.CleanUpFodselsnummer(nin);

            var regex = new Regex("^[0-9]+$");
            // ValidateNumberOfDigits lets a sign or surrounding whitespace through Int64.Parse, so
            // the regex is what enforces digits only.
            if (!ValidateNumberOfDigits(nin, 11) || !regex.IsMatch(nin))
            {
                return false;
            }
            
            var firstDayPart = nin[0];
            // The digits at index 0 and index 2 must each be 0–3. A first digit of 4–7 belongs to
            // IsDnumber instead, so these two checks never both accept the same string.
            if (int.Parse(firstDayPart.ToString()) >= 4 || int.Parse(nin[2].ToString()) >= 4 || !CheckControlDigits(nin))
            {
                return false;
            }
            return true;
        }

        public bool IsDnumber(string dNumber)
        {
            dNumber = FodselsnummerConverter.CleanUpFodselsnummer(dNumber);

            var regex = new Regex("^[0-9]+$");
            if (!ValidateNumberOfDigits(dNumber, 11) || !regex.IsMatch(dNumber))
            {
                return false;
            }

            var firstDayPart = int.Parse(dNumber[0].ToString());
            if (firstDayPart < 4 || firstDayPart > 7 || !CheckControlDigits(dNumber))
            {
                return false;
            }
            return true;
        }
        
        public bool IsDUFNumber(string dufNumber)
        {
            dufNumber = FodselsnummerConverter.CleanUpFodselsnummer(dufNumber);

            var regex = new Regex("^[0-9]+$");
            if (!ValidateNumberOfDigits(dufNumber, 12) || !regex.IsMatch(dufNumber))
            {
                return false;
            }

            if (!CheckDUFControlDigits(dufNumber))
            {
                return false;
            }
            return true;
        }

        private bool CheckControlDigits(string nin)
        {
            int totalControlNumber = 0;
            int totalControlNumber2 = 0;
            
            // Each of the 11 digits is multiplied by the digit at the same index in each weight
            // string, giving two sums that must both be multiples of 11; for example, a sum of 132
            // passes and 133 fails.
            for (int i = 0; i < 11; i++)
            {
                int currentDigit = int.Parse(nin[i].ToString());

                totalControlNumber += int.Parse("37618945210"[i].ToString()) * currentDigit;
                totalControlNumber2 += int.Parse("54327654321"[i].ToString()) * currentDigit;
            }
            return totalControlNumber % 11 == 0 && totalControlNumber2 % 11 == 0;
        }

        private bool CheckDUFControlDigits(string duf)
        {
            // Moves characters 4–9 in front of characters 0–3, giving ten digits; for example,
            // "123456789012" becomes "5678901234", and the last two characters "12" are the check
            // value.
            string isoDayAndMonth = duf.Substring(4, 6) + duf.Substring(0, 4);
            int controlSum = 0;
            for (int i = isoDayAndMonth.Length - 1; i >= 0; i--)
            {
                controlSum += int.Parse("4632754632"[i].ToString()) * int.Parse(isoDayAndMonth[i].ToString());
            }

            // The remainder lies in 0–10 and is compared with the number formed by the last two
            // digits. For 07 the sum must leave remainder 7, and a check value of 11 or more can
            // never match.
            if (controlSum % 11 != int.Parse(duf.Substring(10, 2)))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Int64.Parse rejects null, non-numbers and values beyond the 64-bit range, each caught as
        /// false. The length check runs only after parsing succeeds, so a null string never reaches
        /// Length.
        /// </summary>
        private bool ValidateNumberOfDigits(string elevenDigitString, int numberOfDigits)
        {
            try
            {
                Int64.Parse(elevenDigitString);
            }
            catch (ArgumentNullException)
            {
                return false;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }

            if (elevenDigitString.Length != numberOfDigits)
            {
                return false;
            }

            return true;
        }

        public bool IsFemale(string nin)
        {
            nin = FodselsnummerConverter.CleanUpFodselsnummer(nin);

            var regex = new Regex("^[0-9]+$");
            if (!ValidateNumberOfDigits(nin, 11) || !regex.IsMatch(nin) || !IsRegular(nin))
            {
                return false;
            }

            // The digit at index 8 decides: even gives true here, and odd gives true in IsMale.
            // Both methods return false for any string IsRegular rejects.
            var controlDigit = Convert.ToByte(nin[8].ToString());
            return controlDigit % 2 == 0;
        }

        public bool IsMale(string nin)
        {
            nin = FodselsnummerConverter.CleanUpFodselsnummer(nin);

            var regex = new Regex("^[0-9]+$");
            if (!ValidateNumberOfDigits(nin, 11) || !regex.IsMatch(nin) || !IsRegular(nin))
            {
                return false;
            }

            var controlDigit = Convert.ToByte(nin[8].ToString());
            return !(controlDigit%2 == 0);
        }
    }
}
