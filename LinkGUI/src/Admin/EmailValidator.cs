/*
 * Checks email addresses against one regular expression, either a single address or a
 * semicolon-separated list whose empty or blank input counts as valid.
 */
using System.Linq;
using System.Text.RegularExpressions;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public class EmailValidator : IValidator
    {
        public static string ValidEmailListRegex = @"^([\w-\.]+)@((\[[0-9]{1,3}" +
                                               @"\.[0-9]{1,3}\.[0-9]{1,3}\.)" +
                                               @"|(([\w-]+\.)+))([a-zA-Z]{2,4}" +
                                               @"|[0-9]{1,3})(\]?)$";

        public bool Validate(string emailAddress)
        {
            var rexEmailAddressValidator = new Regex(ValidEmailListRegex);
            return rexEmailAddressValidator.IsMatch(emailAddress);
        }

        public bool ValidateSemicolonSeparatedList(string emailList)
        {
            if (string.IsNullOrEmpty(emailList) || string.IsNullOrEmpty(emailList.Trim()))
                return true;

            var emailRegEx = new Regex(ValidEmailListRegex);
            var addresses = emailList.Split(';');

            return addresses.All(email => emailRegEx.IsMatch(Regex.Replace(email, @"\s", "")));
        }
    }
}
