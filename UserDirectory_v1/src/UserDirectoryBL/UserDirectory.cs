/*
 * Keeps users, organisations and login sessions on top of UserDirectoryDataLayer (DL). A login
 * checks the user through UserRegisterAdapter, which is this object unless replaced, and then
 * CreateNewUserSession stores a new session with a random token, removing the user's earlier
 * session for the same application domain. Later calls give that token to
 * AuthenticateSessionInternal, which checks domain, client address and timeout, then pushes the
 * timeout forward and stores the session again. Sessions live in the database; InProcStorage holds
 * only per-process extras, which Logout drops along with the stored session.
 */
namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBL
{
    using System;
    using System.Collections.Generic;

    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer;
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
    using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;

    using Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryDA;
    using Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBLClasses;
    using System.Security.Cryptography;

    public class UserDirectory : BusinessLayerBase<UserDirectoryDataLayer>, IUserDirectory, IUserRegisterAdapter
    {
        #region Private lock

        /// <summary>
        /// Static, so it serialises session creation across every UserDirectory instance in the
        /// process, not just one.
        /// </summary>
        private static readonly object _sessionCheckLock = new object();

        #endregion

        #region Ctor

        /// <summary>
        /// Constructor that checks that the registry contains a connection string to the Database
        /// </summary>
        public UserDirectory(string connectionString)
            : base(connectionString)
        {
            // Password logins go through LoginAndCacheInfo below unless a caller assigns another
            // adapter.
            this.UserRegisterAdapter = this;
        }

        /// <summary>
        /// HasConfig reads the registry once and the return reads it again, so the registry is read
        /// twice. A missing key, a missing value or an empty string all end in the exception.
        /// </summary>
        public static string GetConnectionString()
        {
            if (!DBConfigHelper.HasConfig())
            {
                throw new Exception(string.Format("Unable to create business layer object. The registry does not contain database connection info."));
            }

            return DBConfigHelper.GetConnectionString();
        }

        #endregion

        #region IUserDirectory Members

        public IUserRegisterAdapter UserRegisterAdapter { get; set; }

        public override void Dispose()
        {
            base.Dispose();

            // With the default adapter (this), nothing extra is disposed, which also keeps Dispose
            // from calling itself. Only a separate adapter that implements IDisposable is disposed
            // here, after the data layer.
            if (this.UserRegisterAdapter != null && this.UserRegisterAdapter != this && this.UserRegisterAdapter is IDisposable)
            {
                ((IDisposable)this.UserRegisterAdapter).Dispose();
            }
        }

        /// <summary>
        /// The User is changed in place: it gets a new GUID if it had none (null only, not empty)
        /// and the id the data layer returns.
        /// </summary>
        public int StoreUser(User u, string password)
        {
            string passwordHash = null;
            // A null password gives a null hash to the data layer; otherwise the password is
            // stored salted and crypted by MD5Crypt, never as given.
            if (password!=null)
            {
                passwordHash = MD5Crypt.crypt(password);
            }

            if (u.UserGuid == null)
            {
                u.UserGuid = Guid.NewGuid().ToString();
            }

            // Storing first and copying the id back means callers can read u.UserId as well as the
            // return value.
            u.UserId = this.DL.StoreUser(u, passwordHash);

            return u.UserId;
        }
       
        /// <summary>
        /// This method is almost identical to StoreUser, but have been created to clarify the conversion from a hashed password to a 
        /// salted crypted password that is used in UserDirectory as of release 3.0.5
        /// </summary>
        /// <param name="userGuid"></param>
        /// <param name="password"></param>
        public void UpdatePassword(string userGuid, string password)
        {
            string passwordHash = null;
            if (password != null)
            {
                passwordHash = MD5Crypt.crypt(password);
            }

            // Read in the user with its internal information, so we have all the necessary information in place, when store it.
            User u = this.GetUserFromGuid(userGuid);

            this.DL.StoreUser(u, passwordHash);
        }

        /// <summary>
        /// Takes a hash that is already in MD5Crypt form and stores it as is. Unlike StoreUser it
        /// returns the GUID, not the id.
        /// </summary>
        public string CreateUserWithHashedPassword(User u, string passwordHash)
        {
            if (u.UserGuid == null)
            {
                u.UserGuid = Guid.NewGuid().ToString();
            }

            u.UserId = this.DL.StoreUser(u, passwordHash);

            return u.UserGuid;
        }

        public List<User> GetUsersFromUserData(string type, string value)
        {
            return this.DL.GetUsersFromUserData(type, value);
        }

        public List<User> GetUsersInRole(int role)
        {
            // A null organisation GUID is passed for the overload without an organisation.
            return this.DL.GetUsersInRole(role,null);
        }

        public List<User> GetUsersInRole(int role, string orgGuid)
        {
            return this.DL.GetUsersInRole(role, orgGuid);
        }

        public User GetUserFromUsername(string username)
        {
            return this.DL.GetUser(username);
        }

        public User GetUserFromGuid(string userGuid)
        {
            return this.DL.GetUserFromGuid(userGuid);
        }

        public int StoreOrg(Org o)
        {
            o.OrgId = this.DL.StoreOrg(o);
            return o.OrgId;
        }

        public Org GetOrg(string orgGuid)
        {
            return this.DL.GetOrg(orgGuid);
        }

        public List<Org> GetOrgs()
        {
            return this.DL.GetOrgs();
        }

        public List<Org> GetOrgsFromOrgData(string type, string value)
        {
            return this.DL.GetOrgsFromOrgData(type, value);
        }

        public GlobalSetting GetGlobalSetting()
        {
            return this.DL.GetGlobalSetting();
        }

        #endregion

        #region Login Methods

        // A generic login method, a log in method that use username/password-credentials
        public void Login(string username, string password, string applicationDomain, string clientIpAddress, out User u, out Session s)
        {
            // LoginAndCacheInfo throws on an unknown user or a wrong password, so this null check
            // only matters for another adapter that returns null instead.
            u = this.UserRegisterAdapter.LoginAndCacheInfo(this, username, password);
            if (u == null)
            {
                Log.Warn("UserRegisterAdapter.LoginAndRegister returned null, should throw exception.");
                throw new Exceptions.AuthenticationFailedException("Invalid username or password.");
            }
            Log.Debug(string.Format("Username ({0}) authenticated successfully.", username));

            // Replaces any session this user already has in the same application domain.
            s = this.CreateNewUserSession(u, applicationDomain, clientIpAddress);
        }

        public void Logout(int sessionId)
        {
            // The database session and the in-process data are both removed; a later call with the
            // old token then fails with UnknownSessionException.
            this.DL.RemoveSession(sessionId);
            InProcStorage.RemoveSessionData(sessionId);
        }


        public bool VerifyPassword(string userGuid, string password)
        {
            string passwordHash = this.DL.GetPasswordHash(userGuid);
            // Looks up the hash by GUID, where LoginAndCacheInfo uses the numeric user id.
            return MD5Crypt.validate(password, passwordHash);
        }

        // A special login for WindowsIntegrated mode only, because a non-registered UiD users shouldn't have the same problems with not being registered, 
        // As compared with a normal login that tries to connect to the users credentials in LIV.
        public void LoginWindowsIntegrated(string username, string applicationDomain, string clientIpAddress, out User u, out Session s)
        {
            // Try to find the username.

            u = this.DL.GetUser(username);
            // No password is checked here; knowing the username is enough to get a session.
            if (u == null)
            {
                Log.Warn(string.Format("Invalid username ({0}) when authenticating based on windows integrated.", username));
                throw new Exceptions.AuthenticationFailedException("Invalid username or password.");
            }

            // Username is known, create a new session.
            s = this.CreateNewUserSession(u, applicationDomain, clientIpAddress);
        }

        public void AuthenticateSession(string sessionToken, string applicationDomain, string clientIpAddress, out User u, out Session s)
        {
            // true makes the application domain count and keeps loopback addresses from standing
            // in for the stored address.
            this.AuthenticateSessionInternal(true, sessionToken, applicationDomain, clientIpAddress, out u, out s);
        }

        public void AuthenticateWebservice(string sessionToken, string clientIpAddress, out User u, out Session s)
        {
            // Passes a null domain, which is never compared because checkDomain is false.
            this.AuthenticateSessionInternal(false, sessionToken, null, clientIpAddress, out u, out s);
        }

        #endregion



        # region Private members

        public void AuthenticateSessionInternal(bool checkDomain, string sessionToken, string applicationDomain, string clientIpAddress, out User u, out Session s)
        {
            // A test token returns a user with a null Session, so callers must not rely on s here.
            // Such a session is never stored or timed out.
            if (this.IsUnitTest(sessionToken, out u, out s))
            {
                return;
            }

            // Each check below throws its own exception, so callers can tell an unknown token, a
            // wrong domain or address, and a timeout apart.
            s = DL.GetSession(sessionToken);
            if (s == null)
            {
                throw new Exceptions.UnknownSessionException(string.Format("Unknown session token ({0}). You have possibly been logged in on a second location.", sessionToken));
            }

            // The comparison ignores case, so "Portal" and "portal" match.
            if (checkDomain && string.Compare(s.ApplicationDomain, applicationDomain, true) != 0)
            {
                throw new Exceptions.AuthenticationFailedException(string.Format("Invalid application domain for token ({0}). Expected ({1}), actual ({2}).", sessionToken, s.ApplicationDomain, applicationDomain));
            }

            // A loopback address is let through only where it is the address the call came from
            // (AuthenticateWebservice): a program on this host that hands on its user's token. The
            // address given to AuthenticateSession is its caller's word, so there it must match.
            if (s.ClientIpAddress != clientIpAddress && (checkDomain || !(clientIpAddress == "::1") && !(clientIpAddress == "127.0.0.1")))
            {
                throw new Exceptions.AuthenticationFailedException(string.Format("Invalid client ip-address for token ({0}). Expected ({1}), actual ({2}).", sessionToken, s.ClientIpAddress, clientIpAddress));
            }

            // Throw exception if session has timed out
            if (HasTimedOut(s))
            {
                // A timed-out session is deleted before the throw, so a retry with the same token
                // gets UnknownSessionException instead.
                DL.RemoveSession(s.SessionId);
                throw new Exceptions.SessionTimedOutException();
            }

            
            u = DL.GetUserFromSessionId(s.SessionId);
            if (u == null)
            {
                throw new Exception(string.Format("Failed to get user for session id ({0}).", s.SessionId));
            }

            // Update the lastused and timeout fields, using this session object.
            UpdateSessionTimeout(s);
            // Storing with the user id writes the new LastUsed and DateTimeout back, sliding the
            // session window on every successful check.
            DL.StoreSession(s, u.UserId);
        }

        private bool IsUnitTest(string sessionToken, out User u, out Session s)
        {
            // Only these exact tokens, compared with case, skip the session lookup; any other
            // token returns false with both outputs null.
            if (sessionToken != "E566E80C-3398-43c8-9E19-A3705249A769TestToken"
                && sessionToken != "E566E80C-3398-43c8-9E19-A3705249A769TestTokenReceptionist" 
                && sessionToken != "E566E80C-3398-43c8-9E19-A3705249A769TestTokenRoot")
            {
                u = null;
                s = null;
                return false;
            }

            string username;
            switch (sessionToken)
            {
                case "E566E80C-3398-43c8-9E19-A3705249A769TestToken":
                    username = "UnitTest";
                    break;
                case "E566E80C-3398-43c8-9E19-A3705249A769TestTokenReceptionist":
                    username = "UnitTestReceptionist";
                    break;
                case "E566E80C-3398-43c8-9E19-A3705249A769TestTokenRoot":
                    username = "UnitTestRoot";
                    break;
                default:
                    username = "";
                    break;
            }

            // The test user must exist in the database, or the call throws.
            u = this.DL.GetUser(username);
            if (u == null)
            {
                throw new Exception(string.Format("Unable to log in with user {0}. User does not exist.", username));
            }
            s = null;
            return true;
        }

        private Session CreateNewUserSession(User u, string applicationDomain, string clientIpAddress)
        {
            lock (_sessionCheckLock)
            {
                // Get previos session, if there is one, and remove it.
                Session s = this.DL.GetSessionFromUserId(u.UserId, applicationDomain);
                if (s != null)
                {
                    this.DL.RemoveSession(s.SessionId);
                }

                // Create new session object
                string sessionToken = this.CreateUniqueSessionToken();
                GlobalSetting globalSetting = this.GetGlobalSetting();
                // The timeout comes from the global setting at login time; later setting changes
                // do not affect existing sessions.
                s = new Session(sessionToken, globalSetting.DefaultSessionTimeoutSeconds, applicationDomain, clientIpAddress);

                // Store new session
                s.SessionId = this.DL.StoreSession(s, u.UserId);
                return s;
            }            
        }

        private static void UpdateSessionTimeout(Session s)
        {
            s.LastUsed = DateTime.Now;
            // Example: TimeoutSeconds 1800 and LastUsed 10:00:00 give DateTimeout 10:30:00. A null
            // TimeoutSeconds makes .Value throw InvalidOperationException.
            s.DateTimeout = s.LastUsed.AddSeconds(s.TimeoutSeconds.Value);
        }

        private static bool HasTimedOut(Session s)
        {
            DateTime now = DateTime.Now;
            // Strictly greater, so a check at exactly DateTimeout still passes. Both times come
            // from DateTime.Now, so they are local times.
            if (now > s.DateTimeout)
            {
                return true;
            }
            return false;
        }

        private string CreateUniqueSessionToken()
        {
            RNGCryptoServiceProvider randomProvider = new RNGCryptoServiceProvider();
            // 32 random bytes encode to a 44-character Base64 token, ending in one "=".
            byte[] tokenSeed = new byte[32];
            string token;
            Session s;
            do
            {
                randomProvider.GetBytes(tokenSeed);
                token = Convert.ToBase64String(tokenSeed);
                // Draws again while the token already names a stored session, so a new token never
                // matches an existing session.
                s = this.DL.GetSession(token);
            }
            while (s != null); // Check if the session already exists

            return token;
        }

        #endregion

        /// <summary>
        /// The ud parameter is not read; the lookups go through this object's own data layer.
        /// </summary>
        public User LoginAndCacheInfo(IUserDirectory ud, string username, string password)
        {
            // Try to find the username.
            User u = this.DL.GetUser(username);
            if (u == null)
            {
                Log.Warn(string.Format("Invalid username ({0}) when authenticating.", username));
                throw new Exceptions.AuthenticationFailedException("Invalid username or password.");
            }

            // Check the password hash.
            string passwordHash = this.DL.GetPasswordHash(u.UserId);
            // A user with no stored hash gets a plain Exception, not
            // AuthenticationFailedException, so it surfaces as an error rather than a refused
            // login.
            if (string.IsNullOrEmpty(passwordHash))
            {
                throw new Exception("Unable to log in. The password hash was null in the database.");
            }

            // MD5Crypt.validate recomputes the hash from the password using the salt in the stored
            // hash and compares the results.
            if (!MD5Crypt.validate(password, passwordHash))
            {
                Log.Warn(string.Format("Invalid password when authenticating username ({0}).", username));
                throw new Exceptions.AuthenticationFailedException("Invalid username or password.");
            }

            return u;
        }
    }
}
