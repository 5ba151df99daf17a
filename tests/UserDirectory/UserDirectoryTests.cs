/*
 * Tests for the user directory's business layer and its WCF service, run against the database that
 * ModuleDatabase.Create builds once per process. Users are created with unique names and logged in
 * through the business layer. Session rows are then edited directly with ModuleDatabase.Execute to
 * move their timeouts. The service tests host UserDirectoryService on a free loopback port and
 * call it through ModuleDatabase.Call, with the session token sent as a message header. Failures
 * come back as FaultException<FaultDetail>, whose ErrorType holds the exception's type name.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.Exceptions;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.ServiceCommon;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.ServiceLayer.UserDirectoryService;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBLClasses;
using Xunit;
using UD = Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBL.UserDirectory;

namespace Tests.UserDirectory
{
    using Org = Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBLClasses.Org;

    /// <summary>
    /// The user directory's jobs: its business layer on the SQL Server stand-in, and its WCF service
    /// called as a client does.
    /// </summary>
    public class UserDirectoryTests
    {
        /// <summary>
        /// xunit makes a new instance for each test, so each test gets its own UD. Create only
        /// builds the database on its first call.
        /// </summary>
        private readonly UD _ud = new UD(ModuleDatabase.Create());

        /// <summary>
        /// Adds a uniquely named user with the given roles and one "hpr" UserData entry whose value
        /// is the username. UsersOrgsAndRolesAreListed finds the user again through that entry.
        /// </summary>
        private User NewUser(string password, params Role[] roles)
        {
            var u = new User { Username = "user-" + Guid.NewGuid().ToString("N") };
            u.Roles.AddRange(roles);
            u.UserData.Add(new UserData { Type = "hpr", Value = u.Username });
            _ud.StoreUser(u, password);
            return u;
        }

        private Session Login(User u, string password, string domain = "link", string ip = "10.0.0.5")
        {
            User logged;
            Session s;
            _ud.Login(u.Username, password, domain, ip, out logged, out s);
            // Guards that the session belongs to the user asked for, so callers can use the
            // returned session directly.
            Assert.Equal(u.UserGuid, logged.UserGuid);
            return s;
        }

        [Fact]
        public void LoginChecksTheMD5CryptPasswordAndLogoutEndsTheSession()
        {
            var u = NewUser("secret");
            User found;
            Session s = Login(u, "secret");

            Assert.False(string.IsNullOrEmpty(s.Token));
            // Checking with "LINK" where the login used "link" succeeds, so the domain match
            // ignores case. The out parameter replaces s with the checked session, whose SessionId
            // Logout then uses.
            _ud.AuthenticateSession(s.Token, "LINK", "10.0.0.5", out found, out s);
            Assert.Equal(u.Username, found.Username);
            Assert.Equal("hpr", found.UserData.Single().Type);

            _ud.Logout(s.SessionId);
            Assert.Throws<UnknownSessionException>(() => _ud.AuthenticateSession(s.Token, "link", "10.0.0.5", out found, out s));
            // A wrong password and an unknown username raise the same exception type.
            Assert.Throws<AuthenticationFailedException>(() => Login(u, "wrong"));
            Assert.Throws<AuthenticationFailedException>(() => Login(new User { Username = "nobody" }, "secret"));
        }

        [Fact]
        public void ASessionIsBoundToItsDomainAndAddressButALoopbackCallerIsExempt()
        {
            var u = NewUser("pw");
            Session s = Login(u, "pw");
            User found;
            Session checkedSession;

            // A different domain, a different address, and even plain IPv4 loopback are each
            // refused for a session made from 10.0.0.5.
            Assert.Throws<AuthenticationFailedException>(() => _ud.AuthenticateSession(s.Token, "other", "10.0.0.5", out found, out checkedSession));
            Assert.Throws<AuthenticationFailedException>(() => _ud.AuthenticateSession(s.Token, "link", "10.0.0.6", out found, out checkedSession));
            Assert.Throws<AuthenticationFailedException>(() => _ud.AuthenticateSession(s.Token, "link", "127.0.0.1", out found, out checkedSession));
            // The loopback exemption asserted here is for AuthenticateWebservice, called from the
            // IPv6 loopback address.
            _ud.AuthenticateWebservice(s.Token, "::1", out found, out checkedSession);
            Assert.Equal(u.UserGuid, found.UserGuid);
        }

        [Fact]
        public void TheTimeoutSlidesOnUseAndAnExpiredSessionIsRefusedAndRemoved()
        {
            var u = NewUser("pw");
            Session s = Login(u, "pw");
            User found;
            // Execute binds its values by position to @p0, @p1 and so on. This moves the timeout
            // to 30 seconds ahead.
            ModuleDatabase.Execute("UPDATE xUD_session SET date_timeout = @p0 WHERE token = @p1", DateTime.Now.AddSeconds(30), s.Token);

            _ud.AuthenticateSession(s.Token, "link", "10.0.0.5", out found, out s);
            // One use pushes the timeout to more than 3000 seconds ahead, which fits the
            // 3600-second default checked in UsersOrgsAndRolesAreListed.
            Assert.True(s.DateTimeout > DateTime.Now.AddSeconds(3000));
            Session again;
            _ud.AuthenticateSession(s.Token, "link", "10.0.0.5", out found, out again);
            Assert.True(again.DateTimeout > DateTime.Now.AddSeconds(3000));

            ModuleDatabase.Execute("UPDATE xUD_session SET date_timeout = @p0 WHERE token = @p1", DateTime.Now.AddSeconds(-1), s.Token);
            Assert.Throws<SessionTimedOutException>(() => _ud.AuthenticateSession(s.Token, "link", "10.0.0.5", out found, out again));
            // The first refusal reports a timeout; the second reports the session as unknown, so
            // the expired session was removed by the first check.
            Assert.Throws<UnknownSessionException>(() => _ud.AuthenticateSession(s.Token, "link", "10.0.0.5", out found, out again));
        }

        [Fact]
        public void UsersOrgsAndRolesAreListed()
        {
            var org = new Org { OrgGuid = Guid.NewGuid().ToString(), Name = "Legekontoret" };
            org.OrgData.Add(new OrgData { Type = "her", Value = org.OrgGuid });
            _ud.StoreOrg(org);
            var u = NewUser("pw", new Role { UserRole = 7, OrgGuid = org.OrgGuid });

            Assert.Contains(_ud.GetOrgs(), o => o.OrgGuid == org.OrgGuid && o.Name == "Legekontoret");
            Assert.Equal(org.OrgId, _ud.GetOrgsFromOrgData("her", org.OrgGuid).Single().OrgId);
            Assert.Equal(u.UserGuid, _ud.GetUsersInRole(7, org.OrgGuid).Single().UserGuid);
            // The whole database is shared, so without an org filter the test only asks that the
            // user be among those listed, not the only one.
            Assert.Contains(_ud.GetUsersInRole(7), x => x.UserGuid == u.UserGuid);
            Assert.Empty(_ud.GetUsersInRole(7, "no such org"));
            Assert.Equal(org.OrgGuid, _ud.GetUserFromUsername(u.Username).Roles.Single().OrgGuid);
            Assert.Equal(u.UserId, _ud.GetUsersFromUserData("hpr", u.Username).Single().UserId);
            Assert.Equal(3600, _ud.GetGlobalSetting().DefaultSessionTimeoutSeconds);
        }

        [Fact]
        public void APasswordIsUpdatedAndVerified()
        {
            var u = NewUser("old");
            _ud.UpdatePassword(u.UserGuid, "new");

            Assert.True(_ud.VerifyPassword(u.UserGuid, "new"));
            Assert.False(_ud.VerifyPassword(u.UserGuid, "old"));
            // Login asserts that it got this user back, so this succeeds only with the new
            // password.
            Login(u, "new");
        }

        /// <summary>
        /// Fixes the contract to IUserDirectoryService. Each call opens its own channel factory,
        /// which ModuleDatabase.Call aborts afterwards.
        /// </summary>
        private static TResult Call<TResult>(string address, string token, Func<IUserDirectoryService, TResult> call)
        {
            return ModuleDatabase.Call(address, token, call);
        }

        [Fact]
        public void TheServiceAuthenticatesTheCallerAndLogsOut()
        {
            var u = NewUser("pw");
            Session s = Login(u, "pw");
            string address;
            using (var host = ModuleDatabase.Host<UserDirectoryService, IUserDirectoryService>(out address))
            {
                Assert.Equal(u.UserGuid, Call(address, s.Token, c => c.GetSessionUser()).UserGuid);
                // AuthenticateSession is checked here as a service operation, with the token
                // passed both in the header and as an argument.
                User found = Call(address, s.Token, c => { User x; Session y; c.AuthenticateSession(s.Token, "link", "10.0.0.5", out x, out y); return x; });
                Assert.Equal(u.Username, found.Username);
                var refused = Assert.Throws<FaultException<FaultDetail>>(() => Call(address, s.Token, c => { User x; Session y; c.AuthenticateSession(s.Token, "other", "10.0.0.5", out x, out y); return x; }));
                Assert.Equal("AuthenticationFailedException", refused.Detail.ErrorType);

                // Logout takes no arguments; it ends the session named by the token in the header.
                Call(address, s.Token, c => { c.Logout(); return 0; });

                var fault = Assert.Throws<FaultException<FaultDetail>>(() => Call(address, s.Token, c => c.GetSessionUser()));
                Assert.Equal("UnknownSessionException", fault.Detail.ErrorType);
                // With a null token no header is added, and the service answers as it does for a
                // logged-out token.
                fault = Assert.Throws<FaultException<FaultDetail>>(() => Call(address, null, c => c.GetSessionUser()));
                Assert.Equal("UnknownSessionException", fault.Detail.ErrorType);
            }
        }
    }
}
