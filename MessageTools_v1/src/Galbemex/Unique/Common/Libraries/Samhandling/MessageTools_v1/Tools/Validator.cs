/*
 * Recognises number strings of the kinds named fodselsnummer, Dnummer, Hnummer, FHnummer and
 * DufNummer, and absolute URLs. Each number check passes its input through
 * Converter.CleanUpFodselsnummer, requires a fixed count of digits through IsValidNumberOfDigits,
 * and tests one or two leading digits. It then verifies check digits with weighted sums taken
 * modulo 11. IsFemale and IsMale read the digit at index 8 after Converter.ToFodselsnummer.
 */
using System;
using System.Text;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Tools
{
    public class Validator
    {
        /// <summary>
        /// Null or empty input gives false before any check runs; IsFHnummer and IsDufNummer are
        /// not part of this test, while the next method adds IsDufNummer.
        /// </summary>
        public static bool IsFodselsnummerDnummerOrHnummer(string fodselsnummer)
        {
            return !string.IsNullOrEmpty(fodselsnummer) && (IsFodselsnummer(fodselsnummer) || IsDnummer(fodselsnummer) || IsHnummer(fodselsnummer));
        }

        public static bool IsFnrHnrDufDnr(string fodselsnummer)
        {
            return !string.IsNullOrEmpty(fodselsnummer) && (IsFodselsnummer(fodselsnummer) || IsDnummer(fodselsnummer) || IsHnummer(fodselsnummer) || IsDufNummer(fodselsnummer));
        }

        public static bool IsFodselsnummer(string fodselsnummer)
        {
            bool ret = false;
            fodselsnummer = Converter.CleanUpFodselsnummer(fodselsnummer);
            if (IsValidNumberOfDigits(fodselsnummer, 11))
            {
                // Despite their names these are just the first and third digits: the first must be
                // 0 to 3 and the third 0 or 1, so a first digit of 4 to 7 is left to IsDnummer.
                int day = int.Parse(fodselsnummer[0].ToString());
                int month = int.Parse(fodselsnummer[2].ToString());
                if (day < 4 && month < 2)
                {
                    ret = (IsControlDigitsCorrect(fodselsnummer));
                }
            }
            return ret;
        }

        public static bool IsDnummer(string dNummer)
        {
            bool ret = false;
            dNummer = Converter.CleanUpFodselsnummer(dNummer);
            if (IsValidNumberOfDigits(dNummer, 11))
            {
                int day = int.Parse(dNummer[0].ToString());
                if (day >= 4 && day <= 7)
                {
                    ret = (IsControlDigitsCorrect(dNummer));
                }
            }
            return ret;
        }

        public static bool IsFHnummer(string fhNummer)
        {
            bool ret = false;
            fhNummer = Converter.CleanUpFodselsnummer(fhNummer);
            if (IsValidNumberOfDigits(fhNummer, 11))
            {
                int day = int.Parse(fhNummer[0].ToString());
                if (day == 8 || day == 9)
                {
                    ret = (IsControlDigitsCorrect(fhNummer));
                }
            }
            return ret;
        }

        public static bool IsHnummer(string hNummer)
        {
            bool ret = false;
            hNummer = Converter.CleanUpFodselsnummer(hNummer);
            if (IsValidNumberOfDigits(hNummer, 11))
            {
                int day = int.Parse(hNummer[0].ToString());
                int month = int.Parse(hNummer[2].ToString());
                // A third digit of 4 or 5 is lowered by 4 in a copy, so 5 becomes 1; the number
                // passes if either the original or the copy has correct check digits.
                if (day < 4 && (month >= 4 && month <= 5))
                {
                    month = month - 4;
                    StringBuilder sb = new StringBuilder(hNummer);
                    // This Replace overload is limited to index 2 and length 1, so only that
                    // character changes even when the same digit appears elsewhere.
                    sb.Replace(sb[2], char.Parse(month.ToString()), 2, 1);
                    string monthOrg = sb.ToString();

                    ret = (IsControlDigitsCorrect(hNummer) || (IsControlDigitsCorrect(monthOrg)));
                }
            }
            return ret;
        }

        private static bool IsDufControlDigitsValid(string dufNummer)
        {
            bool ret = true;
            string weights = "4632463275";
            int sum = 0;
            // Only the first 10 digits carry a weight; the sum modulo 11 must equal the last two
            // digits read as one number, so a sum of 123 (123 % 11 = 2) needs the number to end in
            // "02", and endings of 11 or more never pass.
            for (int i = weights.Length - 1; i >= 0; i--)
            {
                sum = sum + (int)char.GetNumericValue(weights[i]) * (int)char.GetNumericValue(dufNummer[i]);
            }
            if ((sum % 11) != (int.Parse(dufNummer.Substring(10, 2))))
            {
                ret = false;
            }

            return ret;
        }

        public static bool IsDufNummer(string dufNummer)
        {
            bool ret = false;
            dufNummer = Converter.CleanUpFodselsnummer(dufNummer);
            if (IsValidNumberOfDigits(dufNummer, 12))
            {
                ret = IsDufControlDigitsValid(dufNummer);
            }
            return ret;
        }

        public static bool IsValidNumberOfDigits(string value, int numberOfDigits)
        {
            // An empty value skips the parse test but then fails the length test unless
            // numberOfDigits is 0; any other value must parse as a long and have exactly
            // numberOfDigits characters.
            value = value ?? string.Empty;
            bool ret = true;
            long val;
            if (!long.TryParse(value, out val) && value.Length != 0)
            {
                ret = false;
            }
            else if (value.Length != numberOfDigits)
            {
                ret = false;
            }
            return ret;
        }

        public static bool IsFemale(string fodselsnummer)
        {
            try
            {
                // Any exception, from the conversion or from a non-digit at index 8, gives false
                // here and in IsMale, so invalid input is neither female nor male.
                fodselsnummer = Converter.ToFodselsnummer(fodselsnummer);
                var personnummer = byte.Parse("" + fodselsnummer[8]);
                return personnummer%2 == 0;
            }
            catch
            {
                return false;
            }
        }

        public static bool IsMale(string fodselsnummer)
        {
            try
            {
                fodselsnummer = Converter.ToFodselsnummer(fodselsnummer);
                var personnummer = Convert.ToByte("" + fodselsnummer[8]);
                return personnummer % 2 != 0;
            }
            catch
            {
                return false;
            }
        }

        public static bool IsUrl(string url)
        {
            // Relative or malformed input returns false.
            Uri uri;
            // The string must parse as an absolute URI and also be well formed exactly as written,
            // so a string that Uri accepts only after escaping it still gives false.
            if (!Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                return false;
            }
            return uri.IsWellFormedOriginalString();
        }

        private static bool IsControlDigitsCorrect(string fodselsnummer)
        {
            int i;
            int sum1 = 0, sum2 = 0;
            // Each of the 11 digits is multiplied by the weight at the same position in each
            // weight string; both totals must be divisible by 11, so a total of 198 (18 × 11)
            // passes and 199 fails.
            for (i = 0; i < 11; i++)
            {
                int digit = int.Parse(fodselsnummer[i].ToString());
                sum1 = sum1 + int.Parse("37618945210"[i].ToString()) * digit;
                sum2 = sum2 + int.Parse("54327654321"[i].ToString()) * digit;
            }
            
            return (((sum1 % 11) == 0) && ((sum2 % 11) == 0));
        }
    }
}
