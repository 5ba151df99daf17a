using System;
using System.Text;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// This class provides methods for testing the validity of Norwegian SSNs and H/D-numbers.
    /// </summary>
    public class FodselsnummerValidator
    {
        /// <summary>
        /// Weights for the first check digit; position i of the number is multiplied by character i
        /// here, and the final 1 covers the check digit itself so a valid number sums to a multiple
        /// of 11.
        /// </summary>
        private const string FirstDigitsNumbers = "37618945210";
        /// <summary>
        /// Weights for the second check digit; the leading 5 and the trailing 1 make the total
        /// cover all eleven digits, including both check digits.
        /// </summary>
        private const string SecondDigitsNumbers = "54327654321";

        /// <summary>
        /// Determines whether the specified string is a valid Norwegian SSN, D-number or H-number.
        /// </summary>
        /// <param name="fodselsnummer">The fodselsnummer string.</param>
        /// <returns>
        /// If the string is a valid: <c>true</c>, otherwise <c>false</c>.
        /// </returns>
        public static bool IsFodselsnummerDnummerOrHnummer(string fodselsnummer)
        {
            if (string.IsNullOrEmpty(fodselsnummer)) { return false; }

            // The string is cleaned up separately inside each check, so the raw input is passed to
            // all three.
            return IsFodselsnummer(fodselsnummer) || IsDnummer(fodselsnummer) || IsHnummer(fodselsnummer);
        }

        /// <summary>
        /// Determines whether the SSN is in the valid format and has valid check paragraphs.
        /// </summary>
        /// <param name="fodselsnummer">The SSN.</param>
        /// <returns>If the specified SSN is a valid: <c>true</c>, otherwise <c>false</c>.</returns>
        public static bool IsFodselsnummer(string fodselsnummer)
        {
            // Cleanup runs before the digit check, so input that CleanUpFodselsnummer normalizes
            // can still pass.
            fodselsnummer = FodselsnummerConverter.CleanUpFodselsnummer(fodselsnummer);
            if (!IsElevenDigitNumber(fodselsnummer)) { return false; }

            int firstDigitsTotal = 0;
            int secondDigitsTotal = 0;

            // Each digit is weighted twice in the same pass; both totals must be divisible by 11
            // for the number to be accepted.
            for (int index = 0; index < 11; index++)
            {
                int number = int.Parse(fodselsnummer[index].ToString());
                firstDigitsTotal += int.Parse(FirstDigitsNumbers[index].ToString()) * number;
                secondDigitsTotal += int.Parse(SecondDigitsNumbers[index].ToString()) * number;
            }

            return firstDigitsTotal % 11 == 0 && secondDigitsTotal % 11 == 0;
        }

        /// <summary>
        /// Determines whether the D-number is in the valid format and has valid check paragraphs.
        /// </summary>
        /// <param name="dNummer">The D-number.</param>
        /// <returns>If the specified D-number is a valid: <c>true</c>, otherwise <c>false</c>.</returns>
        public static bool IsDnummer(string dNummer)
        {
            dNummer = FodselsnummerConverter.CleanUpFodselsnummer(dNummer);
            if (!IsElevenDigitNumber(dNummer)) { return false; }

            int firstDigit = int.Parse(dNummer[0].ToString());
            // A D-number has 4 to 7 as its first digit (40 added to the day, e.g. 41 for 01);
            // anything else is rejected before the check digits are tested.
            if (firstDigit < 4 || firstDigit > 7) { return false; }

            // The check digits are those of the D-number as given.
            return IsFodselsnummer(dNummer);
        }

        /// <summary>
        /// Determines whether the H-number is in the valid format and has valid check paragraphs.
        /// </summary>
        /// <param name="hNummer">The H-number.</param>
        /// <returns>If the specified H-number is a valid: <c>true</c>, otherwise <c>false</c>.</returns>
        public static bool IsHnummer(string hNummer)
        {
            hNummer = FodselsnummerConverter.CleanUpFodselsnummer(hNummer);
            if (!IsElevenDigitNumber(hNummer)) { return false; }

            int sixthDigit = int.Parse(hNummer[2].ToString());
            // An H-number has 4 or 5 at index 2, the first month digit (40 added to the month,
            // e.g. 41 for January); anything else is rejected.
            if (sixthDigit < 4 || sixthDigit > 5) { return false; }

            // The check digits are those of the H-number as given.
            return IsFodselsnummer(hNummer);
        }

        /// <summary>
        /// Determines whether the specified string is an 11-digit number.
        /// </summary>
        /// <param name="elleveSifferString">The eleven digit string.</param>
        /// <returns>If the specified number is 11-digit: <c>true</c>, otherwise <c>false</c>.</returns>
        public static bool IsElevenDigitNumber(string elleveSifferString)
        {
            // Every failure in ValidateElevenDigits, including null, bad characters and the wrong
            // length, becomes false here instead of an exception.
            try
            {
                ValidateElevenDigits(elleveSifferString);
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Validates that the specified number is a valid 11-digit number. 
        /// </summary>
        /// <param name="elleveSifferString">The string.</param>
        /// <exception cref="FodselsnummerException">Invalid format</exception>
        private static void ValidateElevenDigits(string elleveSifferString)
        {
            try
            {
                // long.Parse rejects null and non-digit text, but it still allows a leading sign
                // and surrounding whitespace, so the length test below is also needed.
                long.Parse(elleveSifferString);
            }
            catch (ArgumentNullException)
            {
                throw new FodselsnummerException("Fødselsnummer/D-nummer/H-nummer har null som verdi");
            }
            catch (FormatException)
            {
                throw new FodselsnummerException(string.Format("Fødselsnummer/D-nummer/H-nummer [{0}] inneholder ugyldige tegn", elleveSifferString));
            }

            // The length test comes after parsing, so a null input is reported by the null message
            // rather than failing on Length.
            if (elleveSifferString.Length != 11)
            {
                throw new FodselsnummerException(string.Format("Fødselsnummer/D-nummer/H-nummer [{0}] har ikke 11 siffer og er derfor ugyldig", elleveSifferString));
            }
        }

        /// <summary>
        /// Determines whether the specified SSN is for a female.
        /// </summary>
        /// <param name="fodselsnummer">The SSN.</param>
        /// <returns>If the specified SSN is for a female: <c>true</c>, otherwise <c>false</c>.</returns>
        public static bool IsFemale(string fodselsnummer)
        {
            bool result;
            try
            {
                // The input is normalized by ToFodselsnummer first, so index 8, the ninth digit,
                // is the individual digit that carries sex. Any failure returns false instead of
                // throwing.
                fodselsnummer = FodselsnummerConverter.ToFodselsnummer(fodselsnummer);
                byte femaleCheck = byte.Parse(fodselsnummer[8].ToString());
                // An even ninth digit means female.
                result = (femaleCheck % 2) == 0;
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Determines whether the specified SSN is for a male.
        /// </summary>
        /// <param name="fodselsnummer">The SSN.</param>
        /// <returns>If the specified SSN is for a male: <c>true</c>, otherwise <c>false</c>.</returns>
        public static bool IsMale(string fodselsnummer)
        {
            bool result;
            try
            {
                fodselsnummer = FodselsnummerConverter.ToFodselsnummer(fodselsnummer);
                byte femaleCheck = Convert.ToByte(fodselsnummer[8].ToString());
                // An odd ninth digit means male. Input that cannot be read yields false from both
                // IsMale and IsFemale.
                result = (femaleCheck % 2) != 0;
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Determines whether the specified string is a valid URL.
        /// </summary>
        /// <param name="url">The URL.</param>
        /// <returns>
        ///     <c>true</c> if URL is valid; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsUrl(string url)
        {
            // Null, relative or malformed text cannot be parsed as an absolute URI and returns false.
            Uri myUri;
            if (!Uri.TryCreate(url, UriKind.Absolute, out myUri)) { return false; }
            return (myUri.IsWellFormedOriginalString());
        }
    }
}
