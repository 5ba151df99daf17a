/*
 * Each method checks one rule on a form value and, when the rule fails, returns a message taken
 * from the project's resources. Apart from StringNullOrEmpty and NumericRange, a null input
 * passes, so pair the other checks with StringNullOrEmpty when a value is required.
 */
using System.Text.RegularExpressions;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// Currently all methods return null on success and an error string describing the error, if any
    /// </summary>
    public static class ValidationHelper
    {
        public static string StringNullOrEmpty(string theString)
        {
            if (string.IsNullOrEmpty(theString))
                return Properties.Resources.ValidationHelper_PleaseEnterValue;
            return null;
        }

        /// <summary>
        /// A null string passes, and a string exactly maxLength long passes; the message ends with
        /// the limit.
        /// </summary>
        public static string StringMaxLength(string theString, int maxLength)
        {
            if (theString != null && theString.Length > maxLength)
                return Properties.Resources.ValidationHelper_TextTooLongMaxLengthIs + " " + maxLength;
            return null;
        }


        /// <summary>
        /// Both bounds are inclusive and null fails. With bounds 1 and 10, the values 1 and 10 pass
        /// and 11 fails, and the message ends with both bounds joined by the resource word for
        /// "and".
        /// </summary>
        public static string NumericRange(int? theInt, int minValue, int maxValue)
        {
            if (theInt == null || theInt < minValue || theInt > maxValue)
            {
                return Properties.Resources.ValidationHelper_PleaseEnterValueBetween + " " + minValue + " " +  Properties.Resources.ValidationHelper_and + " " + maxValue;
            }

            return null;
        }

        public static string ValidEMail(string theString)
        {
            if (theString != null && !Regex.IsMatch(theString, @"^.+@[^\.].*\.[a-z]{2,}$"))
            {
                return Properties.Resources.ValidationHelper_EmailNotValid;
            }
            return null;
        }

        public static string BeginsWithHttpOrHttps(string theString)
        {
            const string regexPattern = "^https?://";
            if (theString != null && !Regex.IsMatch(theString, regexPattern))
            {
                return Properties.Resources.ValidationHelper_UrlMustBeginWithHttpOrHttps;
                
            }
            return null;
        }
    }
}
