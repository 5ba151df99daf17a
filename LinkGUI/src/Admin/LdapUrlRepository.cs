/*
 * A static lookup of named LDAP query URLs, filled once by the static constructor before first
 * use. The getters pick the last entry in the dictionary's enumeration order as the default and
 * return an empty string when the dictionary is empty.
 */
using System.Collections.Generic;
using System.Linq;

namespace Galbemex.Samhandling.Link.LinkGUI.Admin
{
    public static class LdapUrlRepository
    {
        private static readonly Dictionary<string, string> _urls;

        static LdapUrlRepository()
        {
            _urls = new Dictionary<string, string>();
            // Each URL ends in an open "(sn=" filter, so as stored it is not a complete LDAP
            // query.
            Urls.Add("CA1", "ldap://ldap.prod.buypass.no/dc=Buypass,dc=no,CN=Buypass%20Class%203%20CA%201?usercertificate;binary??(sn=");
            Urls.Add("CA3", "ldap://ldap.prod.buypass.no/dc=Buypass,dc=no,CN=Buypass%20Class%203%20CA%203?usercertificate;binary??(sn=");
            }

        /// <summary>
        /// This returns the live dictionary, not a copy, so entries added or removed through it
        /// change what both default getters return.
        /// </summary>
        public static Dictionary<string, string> Urls
            {
            get { return _urls; }
            }

        public static string GetDefaultUrl()
            {
            if (Urls.Count > 0)
                return Urls.Last().Value;

            return string.Empty;
            }

        public static string GetDefaultUrlName()
            {
            if (Urls.Count > 0)
                return Urls.Last().Key;

            return string.Empty;
            }
        }
    }
