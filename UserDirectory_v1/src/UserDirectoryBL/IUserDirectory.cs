/*
 * Declares the user directory business operations: password, Windows-integrated and session-token
 * sign-in, logout by session id, and user and organisation lookups. The sign-in and authentication
 * methods hand back the resulting User and Session through out parameters instead of a return
 * value.
 */
using System.Collections.Generic;
using System.Security.Cryptography;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryDA;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBLClasses;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;

namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBL
{
    public interface IUserDirectory
    {
        void Login(string username, string password, string applicationDomain, string clientIpAddress, out User u, out Session s);
        /// <summary>
        /// Unlike Login, no password is passed here.
        /// </summary>
        void LoginWindowsIntegrated(string username, string applicationDomain, string clientIpAddress, out User u, out Session s);
        void Logout(int sessionId);
        void AuthenticateSession(string sessionToken, string applicationDomain, string clientIpAddress, out User u, out Session s);
        /// <summary>
        /// Unlike AuthenticateSession, no application domain is passed here.
        /// </summary>
        void AuthenticateWebservice(string sessionToken, string clientIpAddress, out User u, out Session s);
        int StoreUser(User u, string password);
        List<User> GetUsersFromUserData(string type, string value);
        List<User> GetUsersInRole(int role);
        List<Org> GetOrgsFromOrgData(string type, string value);
        User GetUserFromUsername(string username);
    }
}
