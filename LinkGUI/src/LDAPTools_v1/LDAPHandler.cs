/*
 * Splits an LDAP URL into base DN, attribute, scope and filter, then runs one anonymous LDAPv3
 * search. Each value of each attribute returned is turned into an X509Certificate2.
 */
using System;
using System.Collections.ObjectModel;
using System.DirectoryServices.Protocols;
using System.Net;
using System.Security.Cryptography.X509Certificates;

namespace Galbemex.Unique.Common.Libraries.Samhandling.LDAPTools_v1
{
    /// <summary>
    /// Reads certificates from a directory given by an LDAP URL of the form
    /// ldap://host[:port]/baseDN?attribute?scope?filter (RFC 4516), anonymously.
    /// </summary>
    public static class LDAPHandler
    {
        public static ObservableCollection<X509Certificate2> GetCertificates(string ldapUrl)
        {
            var uri = new Uri(ldapUrl);
            // Uri.Query keeps its leading '?', so that is trimmed before splitting. For example,
            // ?cACertificate?one?(cn=x) gives cACertificate, one and (cn=x). An empty query gives
            // one empty part, so the default attribute and filter apply.
            string[] parts = uri.Query.TrimStart('?').Split('?');
            string attribute = parts.Length > 0 && parts[0].Length > 0 ? Uri.UnescapeDataString(parts[0]) : "userCertificate;binary";
            string scope = parts.Length > 1 ? parts[1] : string.Empty;
            string filter = parts.Length > 2 && parts[2].Length > 0 ? Uri.UnescapeDataString(parts[2]) : "(objectClass=*)";
            // The base DN is the path with its leading slash removed, with escapes such as %20
            // decoded.
            string baseDn = Uri.UnescapeDataString(uri.AbsolutePath.TrimStart('/'));

            var result = new ObservableCollection<X509Certificate2>();
            // A port of zero or less falls back to 389.
            using (var connection = new LdapConnection(new LdapDirectoryIdentifier(uri.Host, uri.Port > 0 ? uri.Port : 389)))
            {
                connection.AuthType = AuthType.Anonymous;
                connection.SessionOptions.ProtocolVersion = 3;
                // Any scope other than base or one, including sub or an empty one, becomes a
                // subtree search.
                var request = new SearchRequest(baseDn, filter,
                    scope == "base" ? SearchScope.Base : scope == "one" ? SearchScope.OneLevel : SearchScope.Subtree,
                    attribute);
                var response = (SearchResponse)connection.SendRequest(request);
                foreach (SearchResultEntry entry in response.Entries)
                {
                    foreach (DirectoryAttribute values in entry.Attributes.Values)
                    {
                        // Each value is read as bytes and parsed as a certificate. A value that
                        // does not parse throws and ends the whole call, and nothing is returned.
                        foreach (byte[] value in values.GetValues(typeof(byte[])))
                        {
                            result.Add(new X509Certificate2(value));
                        }
                    }
                }
            }
            return result;
        }
    }
}
