/*
 * Checks phone numbers against a pattern of exactly eight characters, the last seven digits,
 * either singly or as a semicolon-separated list where blank input is accepted.
 */
using System.Linq;
using System.Text.RegularExpressions;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public class PhoneNumberValidator : IValidator
    {
        public static string ValidPhoneListRegex = @"^[4|9][0-9]{7}$";

        public bool Validate(string phoneNumber)
        {
            var rexEmailAddressValidator = new Regex(ValidPhoneListRegex);
            return rexEmailAddressValidator.IsMatch(phoneNumber);
        }

        public bool ValidateSemicolonSeparatedList(string phoneNumberList)
        {
            if (string.IsNullOrEmpty(phoneNumberList) || string.IsNullOrEmpty(phoneNumberList.Trim()))
                return true;

            var phoneNumberRegEx = new Regex(ValidPhoneListRegex);
            var addresses = phoneNumberList.Split(';');

            // All whitespace is removed first, so "4123 4567" is matched as "41234567"; an empty
            // piece from a trailing semicolon fails.
            return addresses.All(phoneNumber => phoneNumberRegEx.IsMatch(Regex.Replace(phoneNumber, @"\s", "")));
        }
    }
}
