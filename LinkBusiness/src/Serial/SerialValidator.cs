using System;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;

namespace Galbemex.Samhandling.Link.LinkBusiness.Serial
{
    /// <summary>
    /// Decides whether a mailbox may be imported under a licence's postbox patterns.
    /// </summary>
    public static class SerialValidator
    {
        /// <summary>
        /// Tests if a mailbox is allowed for a license
        /// </summary>
        /// <param name="p">The mailbox</param>
        /// <param name="serial">The license</param>
        /// <returns>True if allowed</returns>
        public static bool IsAllowedPostbox(ULpostbox p, SerialWrapper serial)
        {
            // Only POP3 mailboxes are limited; every other protocol is always allowed, whatever
            // the licence says.
            if (p.Adapter.ProtocolType != enumProtocolType.Pop3)
                return true;

            // An empty pattern list rejects every POP3 mailbox. Matching does not check
            // RestrictOnPostboxes.
            foreach (string pattern in serial.AllowedPostboxes)
            {
                if (IsEmailAddressMatch(p.Adapter.AdapterPop3.Username, p.Adapter.AdapterPop3.Server, pattern))
                    return true;
            }

            return false;
        }

        private static bool IsEmailAddressMatch(string postboxUsername, string postboxDomain, string allowedEmailPattern)
        {
            if (string.IsNullOrEmpty(allowedEmailPattern))
                return false;

            // Split the patterns, 0 is the username, 1 is the domain (only if empty)
            string[] patternSplitted = allowedEmailPattern.Split('@');
            // The last '@' splits the pattern, so "a@b@host" gives user "a@b" and domain "host".
            int index = allowedEmailPattern.LastIndexOf('@');

            // No AT in the pattern, only check domain
            if (index < 0)
            {
                // Compare with the mailbox domain (first match is the domain on no @)
                if (string.Compare(patternSplitted[0], postboxDomain, true) == 0)
                    return true;
                else
                    return false;
            }

            // AT in the pattern, compare both domain and username
            string p_username = allowedEmailPattern.Substring(0, index);
            // A trailing '@' gives an empty domain, which matches only an empty server name.
            string p_domain = "";

            if (allowedEmailPattern.Length > (index + 1))
                p_domain = allowedEmailPattern.Substring(index + 1);

            // Both parts compare case-insensitively. "@host" has an empty user part, so it matches
            // only an empty username.
            if (string.Compare(p_username, postboxUsername, true) == 0 && string.Compare(p_domain, postboxDomain, true) == 0)
                return true;
            else
                return false;
        }
    }
}
