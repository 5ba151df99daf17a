/*
 * Reads and writes users, sessions, orgs and one global-settings row through DC, converting
 * between database rows and business objects with the ToDAL and ToBL methods on the xUD_ row
 * types. Each public data method first calls ReloadDataContext, then opens a ReadCommitted
 * TransactionScope and hands the real work to a private Impl method. It completes the scope only
 * if that method returns normally, so an exception rolls the work back. The user, session and org
 * store methods insert when the id is 0 and otherwise demand an existing row whose guid or owner
 * matches. Single-item lookups return null when nothing matches, except the global setting, which
 * is created on first read.
 */
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBLClasses;
using System.Linq;
using System;
using System.Data;
using System.Data.Linq;
using System.Reflection;
using System.Transactions;


namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryDA
{
	/// <summary>
	/// Module identity and connection handling come from DataLayerBase; this class adds only the
	/// overridden module properties and the per-entity query and write methods below.
	/// </summary>
	public class UserDirectoryDataLayer : DataLayerBase<UserDirectoryDataContext>
	{
		#region Methods

		/// <summary>
		/// Module identity values handed to the base class; the prefix matches the xUD_ names of
		/// the row types used throughout.
		/// </summary>
		public override string RequiredModuleVersion
		{
			get { return "0.0.8"; }
		}

		public override string ModuleName
		{
			get { return "UserDirectory"; }
		}

		public override string ModulePrefix
		{
			get { return "xUD_"; }
		}

		public override Assembly DbScriptAssembly
		{
			get { return null; }
		}

		#endregion // Methods



		#region Constructors

		/// <summary>
		/// The connection string is passed unchanged to the base constructor; nothing else is set
		/// up here.
		/// </summary>
		public UserDirectoryDataLayer( string connectionString ) : base( connectionString )
		{ }

		#endregion // Constructors



		#region StoreUser

		// StoreUser



		private static readonly object _storeUserLock = new object();
		/// <summary>
		/// The lock object is static, so StoreUser calls are serialized across every instance of
		/// this class in the process. No other method takes this lock, so the other writes still
		/// run alongside a user store.
		/// </summary>
		public int StoreUser( User storedUser, string passwordHash )
		{
			// Serialize to prevent locking problems
			lock ( _storeUserLock )
			{
				// ReloadDataContext to prevent optimistic concurrency errors in the DAL
				ReloadDataContext();

				// Required joins an ambient transaction if the caller already has one and
				// otherwise starts a new one at ReadCommitted. If StoreUserImpl throws, Complete
				// is never reached, and disposing the scope at the end of the using block rolls
				// the work back. Every public method below repeats this pattern.
				using ( var tran = new TransactionScope( TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted } ) )
				{
					int res = StoreUserImpl( storedUser, passwordHash );
					tran.Complete();

					return res;
				}
			}
		} // StoreUser()



		/// <summary>
		/// Inserts or updates one user row and returns its user_id. Both branches fill the row
		/// through ToDAL and share the single SubmitChanges at the end.
		/// </summary>
		private int StoreUserImpl( User storedUser, string passwordHash )
		{
			// Update an existing User or insert a new one.
			xUD_user dbUser;
			// UserId 0 marks a user that has never been stored; any other value must already exist
			// in the table.
			if ( storedUser.UserId == 0 )
			{
				dbUser = new xUD_user();
				// Unlike the org and session mappers, the user mapper also receives DC and the
				// password hash.
				xUD_user.ToDAL( DC, storedUser, dbUser, passwordHash );
				DC.xUD_users.InsertOnSubmit( dbUser );
			}
			else
			{
				dbUser = DC.xUD_users.Where( a => a.user_id == storedUser.UserId ).FirstOrDefault();
				if ( dbUser == null )
				{
					// A nonzero id with no row is an error, not an implicit insert, so callers
					// cannot choose the id of a new user.
					throw new MissingPrimaryKeyException( string.Format( "Missing user_id key ({0})." , storedUser.UserId ) );
				}
				// The guid is a second key check: an object whose UserId points at a row with a
				// different guid is refused, so it never overwrites that row.
				if ( dbUser.user_guid != storedUser.UserGuid )
				{
					throw new Exception( string.Format( "Unable to update user. User guid in method call ({0}) does not match existing user guid on the user ({1})." , storedUser.UserGuid , dbUser.user_guid ) );
				}
				xUD_user.ToDAL( DC , storedUser , dbUser , passwordHash );
			}

			DC.SubmitChanges();
			// This is read after SubmitChanges, so for an insert it is whatever value the submit
			// wrote back onto the new row object.
			return dbUser.user_id;
		} // StoreUserImpl()



		// StoreUser
		#endregion // StoreUser



		#region GetUsers

		// GetUsers



		public List<User> GetUsers()
		{
			// ReloadDataContext to prevent optimistic concurrency errors in the DAL
			ReloadDataContext();

			using ( var tran = new TransactionScope( TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted } ) )
			{
				var res = GetUsersImpl();
				tran.Complete();

				return res;
			}
		} // GetUsers()



		private List<User> GetUsersImpl()
		{
			// Select...
			var res = new List<User>();
			// Loads every user row with no filter or paging. An empty table gives an empty list,
			// not null.
			var dbUsers = DC.xUD_users.Select( a => a );
			// The query is deferred and only runs here during enumeration, which keeps it inside
			// the transaction scope opened by GetUsers.
			foreach ( var dbUser in dbUsers )
			{
				var user = new User();
				xUD_user.ToBL( dbUser , user );
				res.Add( user );
			}
			return res;
		} // GetUsersImpl()



		// GetUsers
		#endregion // GetUsers



		#region GetUsersInRole

		// GetUsersInRole



		public List<User> GetUsersInRole( int role, string orgGuid )
		{
			// ReloadDataContext to prevent optimistic concurrency errors in the DAL
			ReloadDataContext();

			using ( var tran = new TransactionScope( TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted } ) )
			{
				var res = GetUsersInRoleImpl( role, orgGuid );
				tran.Complete();

				return res;
			}
		} // GetUsersInRole()



		/// <summary>
		/// Returns the users holding role type role, optionally limited to one org identified by
		/// its guid.
		/// </summary>
		private List<User> GetUsersInRoleImpl( int role, string orgGuid )
		{
			// Select...
			var res = new List<User>();
			IQueryable<xUD_user> dbUsers;

			// A null or empty orgGuid means roles in any org are matched.
			if ( string.IsNullOrEmpty( orgGuid ) )
			{
				// Users are reached through role rows, with no Distinct. A user who holds this
				// role in two orgs therefore appears twice in the result.
				dbUsers = DC.xUD_roles.Where(a => a.role_type_id == (byte)role).Select(a => a.xUD_user);
			}
			else
			{
				// Get org
				var dbOrg = DC.xUD_orgs.Where( a => a.org_guid == orgGuid ).FirstOrDefault();
				// An unknown org guid gives an empty list, the same shape as a role with no
				// holders, rather than null or an exception.
				if ( dbOrg == null )
				{
					return new List<User>();
				}
				// role is narrowed to byte for the comparison with role_type_id; the org filter
				// uses the org_id found by the lookup just above.
				dbUsers = DC.xUD_roles.Where(a => a.role_type_id == (byte)role && a.org_id == dbOrg.org_id).Select(a => a.xUD_user);
			}

			// Enumeration runs the deferred query here, inside the caller's scope.
			foreach ( var dbUser in dbUsers )
			{
				var user = new User();
				xUD_user.ToBL( dbUser , user );
				res.Add( user );
			}
			return res;
		} // GetUsersInRoleImpl()



		// GetUsersInRole
		#endregion // GetUsersInRole



		#region GetPasswordHash

		// GetPasswordHash



		public string GetPasswordHash( int userId )
		{
			// ReloadDataContext to prevent optimistic concurrency errors in the DAL
			ReloadDataContext();

			using ( var tran = new TransactionScope( TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted } ) )
			{
				string res = GetPasswordHashImpl( userId );
				tran.Complete();

				return res;
			}
		} // GetPasswordHash()



		/// <summary>
		/// Returns null when no user has this id, so callers see null as "not found".
		/// </summary>
		private string GetPasswordHashImpl( int userId )
		{
			// Select...
			var dbUser = DC.xUD_users.Where( a => a.user_id == userId ).FirstOrDefault();
			if ( dbUser == null )
			{
				return null;
			}
			return dbUser.password_hash;
		} // GetPasswordHashImpl()



		/// <summary>
		/// Same as the id overload, but keyed by user_guid.
		/// </summary>
		public string GetPasswordHash( string userGuid )
		{
			// ReloadDataContext to prevent optimistic concurrency errors in the DAL
			ReloadDataContext();

			using ( var tran = new TransactionScope( TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted } ) )
			{
				string res = GetPasswordHashImpl( userGuid );
				tran.Complete();

				return res;
			}
		} // GetPasswordHash()



		/// <summary>
		/// Matches user_guid exactly and returns null when nothing matches.
		/// </summary>
		private string GetPasswordHashImpl( string userGuid )
		{
			// Select...
			var dbUser = DC.xUD_users.Where( a => a.user_guid == userGuid ).FirstOrDefault();
			if ( dbUser == null )
			{
				return null;
			}
			return dbUser.password_hash;
		} // GetPasswordHashImpl()



		// GetPasswordHash
		#endregion // GetPasswordHash



		#region GetUser

		// GetUser



		/// <summary>
		/// Returns a specific user.
		/// </summary>
		/// <param name="userId"></param>
		/// <returns>null if there is no user with the specified userId, the user otherwise</returns>
		public User GetUser( int userId )
		{
			// ReloadDataContext to prevent optimistic concurrency errors in the DAL
			ReloadDataContext();

			using ( var tran = new TransactionScope( TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted } ) )
			{
				User res = GetUserImpl( userId );
				tran.Complete();

				return res;
			}
		} // GetUser()



		private User GetUserImpl( int userId )
		{
			// Select...
			var dbUser = DC.xUD_users.Where(a => a.user_id == userId).FirstOrDefault();
			if ( dbUser == null )
			{
				return null;
			}
			var user = new User();
			xUD_user.ToBL( dbUser , user );
			return user;
		} // GetUserImpl()



		/// <summary>
		/// Looks the user up by username instead of id, under the same scope pattern.
		/// </summary>
		public User GetUser( string username )
		{
			// ReloadDataContext to prevent optimistic concurrency errors in the DAL
			ReloadDataContext();

			using ( var tran = new TransactionScope( TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted } ) )
			{
				var res = GetUserImpl( username );
				tran.Complete();

				return res;
			}
		} // GetUser()



		/// <summary>
		/// The query has no ordering. If several rows share a username, FirstOrDefault returns
		/// whichever the database yields first.
		/// </summary>
		private User GetUserImpl( string username )
		{
			var dbUser = DC.xUD_users.Where( a => a.username == username ).FirstOrDefault();
			if ( dbUser == null )
			{
				return null;
			}
			var user = new User();
			xUD_user.ToBL( dbUser , user );
			return user;
		} // GetUserImpl()



		/// <summary>
		/// Looks the user up by user_guid; it shares the null-on-miss rule of the other GetUser
		/// overloads.
		/// </summary>
		public User GetUserFromGuid( string userGuid )
		{
			// ReloadDataContext to prevent optimistic concurrency errors in the DAL
			ReloadDataContext();

			using ( var tran = new TransactionScope( TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted } ) )
			{
				var res = GetUserFromGuidImpl( userGuid );
				tran.Complete();

				return res;
			}
		} // GetUserFromGuid()



		private User GetUserFromGuidImpl( string userGuid )
		{
			var dbUser = DC.xUD_users.Where( a => a.user_guid == userGuid ).FirstOrDefault();
			if ( dbUser == null )
			{
				return null;
			}
			var user = new User();
			xUD_user.ToBL( dbUser , user );
			return user;
		} // GetUserFromGuidImpl()



		public User GetUserFromSessionId( int sessionId )
		{
			// ReloadDataContext to prevent optimistic concurrency errors in the DAL
			ReloadDataContext();

			using ( var tran = new TransactionScope( TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted } ) )
			{
				var res = GetUserFromSessionIdImpl( sessionId );
				tran.Complete();

				return res;
			}
		} // GetUserFromSessionId()



		/// <summary>
		/// Maps a session id to its owning user, for callers that hold only a session.
		/// </summary>
		private User GetUserFromSessionIdImpl( int sessionId )
		{
			// The session-to-user navigation is projected inside the query, so no session object
			// is materialized. An unknown session id gives null.
			var dbUser = DC.xUD_sessions.Where( a => a.session_id == sessionId ).Select(a => a.xUD_user).FirstOrDefault();
			if ( dbUser == null )
			{
				return null;
			}
			var user = new User();
			xUD_user.ToBL( dbUser , user );
			return user;
		} // GetUserFromSessionIdImpl()



		// GetUser
		#endregion // GetUser



		#region GetUsersFromUserData

		public List<User> GetUsersFromUserData( string type, string value )
		{
			// ReloadDataContext to prevent optimistic concurrency errors in the DAL
			ReloadDataContext();

			using ( var tran = new TransactionScope( TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted } ) )
			{
				var res = GetUsersFromUserDataImpl( type, value );
				tran.Complete();

				return res;
			}
		} // GetUsersFromUserData()



		/// <summary>
		/// Finds users by an exact type and value pair in their data rows.
		/// </summary>
		private List<User> GetUsersFromUserDataImpl( string type , string value )
		{
			// The result holds one entry per matching data row. A user with the same type and
			// value stored twice appears twice, and a pair that nobody has gives an empty list.
			var dbUser = DC.xUD_user_datas.Where( a => a.data_type == type && a.data_value == value ).Select(a => a.xUD_user);
			var res = new List<User>();
			foreach ( var u in dbUser )
			{
				var user = new User();
				xUD_user.ToBL( u , user );
				res.Add( user );
			}
			return res;
		} // GetUsersFromUserDataImpl()



		// GetUsersFromUserData
		#endregion // GetUsersFromUserData



		#region RemoveUser

		// RemoveUser



		public void RemoveUser( int userId )
		{
			// ReloadDataContext to prevent optimistic concurrency errors in the DAL
			ReloadDataContext();

			using ( var tran = new TransactionScope( TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted } ) )
			{
				RemoveUserImpl( userId );
				tran.Complete();
			}
		} // RemoveUser()



		/// <summary>
		/// Deletes a user by id. A missing id returns quietly, so removing an already-removed user
		/// succeeds without error.
		/// </summary>
		private void RemoveUserImpl( int userId )
		{
			var dbUser = DC.xUD_users.Where( a => a.user_id == userId ).FirstOrDefault();
			if ( dbUser == null )
			{
				return;
			}
			// The row is queued for deletion, and SubmitChanges sends the DELETE inside
			// RemoveUser's transaction scope.
			DC.xUD_users.DeleteOnSubmit( dbUser );
			DC.SubmitChanges();
		} // RemoveUserImpl()



		// RemoveUser
		#endregion // RemoveUser



		#region StoreSession

		// StoreSession



		/// <summary>
		/// Store a session
		/// </summary>
		/// <returns>the SessionId of the stored session</returns>
		public int StoreSession( Session storedSession, int userId )
		{
			// ReloadDataContext to prevent optimistic concurrency errors in the DAL
			ReloadDataContext();

			using ( var tran = new TransactionScope( TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted } ) )
			{
				int res = StoreSessionImpl( storedSession, userId );
				tran.Complete();

				return res;
			}
		} // StoreSession()



		/// <summary>
		/// Inserts or updates a session that belongs to userId and returns its session_id. An
		/// unknown user raises an exception before any session row is touched.
		/// </summary>
		private int StoreSessionImpl( Session storedSession, int userId )
		{
			// Check if the user exists...
			var user = GetUser( userId );
			if ( user == null )
			{
				throw new Exception( string.Format( "Unable to store session. User with user id ({0}) does not exist." , userId ) );
			}

			// ReloadDataContext to prevent optimistic concurrency errors in the DAL
			ReloadDataContext();

			// Update an existing Session or insert a new one.
			xUD_session dbSession;
			// SessionId 0 inserts a new session for userId and submits at once; any other id
			// updates an existing row.
			if ( storedSession.SessionId == 0 )
			{
				dbSession = new xUD_session();
				xUD_session.ToDAL( storedSession , dbSession, userId );
				DC.xUD_sessions.InsertOnSubmit( dbSession );
				DC.SubmitChanges();
			}
			else
			{
				dbSession = DC.xUD_sessions.Where( a => a.session_id == storedSession.SessionId ).FirstOrDefault();
				if ( dbSession == null )
				{
					// A nonzero session id with no row is an error, not an implicit insert.
					throw new MissingPrimaryKeyException( string.Format( "Missing session_id key ({0})." , storedSession.SessionId ) );
				}
				// An update may not move a session to another user, and the check below blocks a
				// move to another application domain; both must equal the stored values.
				if ( dbSession.user_id != userId )
				{
					throw new Exception( string.Format( "Unable to update session. User id in method call ({0}) does not match existing user id on the session ({1})." , userId , dbSession.user_id ) );
				}
				if ( dbSession.application_domain != storedSession.ApplicationDomain )
				{
					throw new Exception( string.Format( "Unable to update session. Application domain in method call ({0}) does not match eisting application domain on the session ({1})." , storedSession.ApplicationDomain , dbSession.application_domain ) );
				}

				// The write is skipped when both timeouts are set and the new one is at most 5
				// seconds later than the stored one. For example, stored T with new T+4s is
				// skipped, while new T+6s is written. A new timeout earlier than the stored one is
				// also skipped, and a skip leaves every other session field unwritten too. If
				// either timeout is null, the update always runs.
				if ( dbSession.date_timeout != null && storedSession.DateTimeout != null && storedSession.DateTimeout.Value.Subtract( dbSession.date_timeout.Value ) <= new TimeSpan( 0 , 0 , 0 , 5 ) )
				{
					// Changes are too small, skip updating the session...
				}
				else
				{
					// Update session...
					xUD_session.ToDAL( storedSession , dbSession, userId );
					// Only ChangeConflictException is caught here; any other failure from
					// SubmitChanges propagates and rolls back StoreSession's scope.
					try
					{
						DC.SubmitChanges();
					}
					catch ( ChangeConflictException )
					{
						// Assume that another server instance has updated time data
						// Hence, ignore...
						foreach ( ObjectChangeConflict cc in DC.ChangeConflicts )
						{
						  // KeepCurrentValues keeps this object's values and takes the database
						  // values as the new originals, which marks each conflict as resolved. No
						  // second SubmitChanges follows, so this call does not write the changed
						  // values, and the method still returns the session id.
						  cc.Resolve( RefreshMode.KeepCurrentValues );
						}
					}
				}

			}

			// For an insert, this is read after the SubmitChanges in the insert branch.
			return dbSession.session_id;
		} // StoreSessionImpl()



		// StoreSession
		#endregion // StoreSession



		#region GetSessions

		// GetSessions



		public List<Session> GetSessions()
		{
			// ReloadDataContext to prevent optimistic concurrency errors in the DAL
			ReloadDataContext();

			using ( var tran = new TransactionScope( TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted } ) )
			{
				var res = GetSessionsImpl();
				tran.Complete();

				return res;
			}
		} // GetSessions()



		private List<Session> GetSessionsImpl()
		{
			// Select...
			var res = new List<Session>();
			// Reads every session row with no filter. The deferred query runs in the foreach
			// below, inside the scope.
			var dbSessions = DC.xUD_sessions.Select( a => a );
			foreach ( var dbSession in dbSessions )
			{
				var session = new Session();
				xUD_session.ToBL( dbSession , session );
				res.Add( session );
			}
			return res;
		} // GetSessionsImpl()



		// GetSessions
		#endregion // GetSessions



		#region GetSession

		// GetSession



		/// <summary>
		/// Returns a specific known session
		/// </summary>
		/// <param name="sessionId"></param>
		/// <returns>null if there is no session with the specified sessionId, the session otherwise</returns>
		public Session GetSession( int sessionId )
		{
			// ReloadDataContext to prevent optimistic concurrency errors in the DAL
			ReloadDataContext();

			using ( var tran = new TransactionScope( TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted } ) )
			{
				Session res = GetSessionImpl( sessionId );
				tran.Complete();

				return res;
			}
		} // GetSession()



		/// <summary>
		/// Returns null when no session has this id, matching the documented contract of the public
		/// overload.
		/// </summary>
		private Session GetSessionImpl( int sessionId )
		{
			// Select...
			var dbSession = DC.xUD_sessions.Where(a => a.session_id == sessionId).FirstOrDefault();
			if ( dbSession == null )
			{
				return null;
			}
			var session = new Session();
			xUD_session.ToBL( dbSession , session );
			return session;
		} // GetSessionImpl()



		/// <summary>
		/// Looks a session up by its token instead of its id, under the same scope pattern.
		/// </summary>
		public Session GetSession( string token )
		{
			// ReloadDataContext to prevent optimistic concurrency errors in the DAL
			ReloadDataContext();

			using ( var tran = new TransactionScope( TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted } ) )
			{
				var res = GetSessionImpl( token );
				tran.Complete();

				return res;
			}
		} // GetSession()



		private Session GetSessionImpl( string token )
		{
			// The token must match exactly; an unknown token gives null.
			var dbSession = DC.xUD_sessions.Where( a => a.token == token ).FirstOrDefault();
			if ( dbSession == null )
			{
				return null;
			}
			var session = new Session();
			xUD_session.ToBL( dbSession , session );
			return session;
		} // GetSessionImpl()



		// GetSession
		#endregion // GetSession



		#region GetSessionFromUserId

		// GetSessionFromUserId



		public Session GetSessionFromUserId( int userId, string applicationDomain )
		{
			// ReloadDataContext to prevent optimistic concurrency errors in the DAL
			ReloadDataContext();

			using ( var tran = new TransactionScope( TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted } ) )
			{
				var res = GetSessionFromUserIdImpl( userId, applicationDomain );
				tran.Complete();

				return res;
			}
		} // GetSessionFromUserId()



		/// <summary>
		/// Finds a session by the combination of user and application domain.
		/// </summary>
		private Session GetSessionFromUserIdImpl( int userId, string applicationDomain )
		{
			// The query has no ordering. If a user has more than one session in the same domain,
			// which one comes back is up to the database.
			var dbSession = DC.xUD_sessions.Where( a => a.user_id == userId && a.application_domain == applicationDomain ).FirstOrDefault();
			if ( dbSession == null )
			{
				return null;
			}
			var session = new Session();
			xUD_session.ToBL( dbSession , session );
			return session;
		} // GetSessionFromUserIdImpl()



		// GetSessionFromUserId
		#endregion // GetSessionFromUserId



		#region RemoveSession

		// RemoveSession



		public void RemoveSession( int sessionId )
		{
			// ReloadDataContext to prevent optimistic concurrency errors in the DAL
			ReloadDataContext();

			using ( var tran = new TransactionScope( TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted } ) )
			{
				RemoveSessionImpl( sessionId );
				tran.Complete();
			}
		} // RemoveSession()



		/// <summary>
		/// Deletes a session by id. A missing id is a silent no-op.
		/// </summary>
		private void RemoveSessionImpl( int sessionId )
		{
			var dbSession = DC.xUD_sessions.Where( a => a.session_id == sessionId ).FirstOrDefault();
			if ( dbSession == null )
			{
				return;
			}
			DC.xUD_sessions.DeleteOnSubmit( dbSession );
			DC.SubmitChanges();
		} // RemoveSessionImpl()



		// RemoveSession
		#endregion // RemoveSession



		#region StoreOrg

		// StoreOrg



		public int StoreOrg( Org storedOrg )
		{
			// ReloadDataContext to prevent optimistic concurrency errors in the DAL
			ReloadDataContext();

			using ( var tran = new TransactionScope( TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted } ) )
			{
				int res = StoreOrgImpl( storedOrg );
				tran.Complete();

				return res;
			}
		} // StoreOrg()



		/// <summary>
		/// Inserts or updates one org row and returns its org_id, following the same rules as
		/// StoreUserImpl.
		/// </summary>
		private int StoreOrgImpl( Org storedOrg )
		{
			// Update an existing Org or insert a new one.
			xUD_org dbOrg;
			// OrgId 0 inserts a new org; any other id must already exist.
			if ( storedOrg.OrgId == 0 )
			{
				dbOrg = new xUD_org();
				xUD_org.ToDAL( storedOrg , dbOrg );
				DC.xUD_orgs.InsertOnSubmit( dbOrg );
			}
			else
			{
				dbOrg = DC.xUD_orgs.Where( a => a.org_id == storedOrg.OrgId ).FirstOrDefault();
				if ( dbOrg == null )
				{
					// A nonzero org id with no row is an error, not an implicit insert.
					throw new MissingPrimaryKeyException( string.Format( "Missing org_id key ({0})." , storedOrg.OrgId ) );
				}
				// An object whose OrgId points at a row with a different org guid is refused, so
				// it never overwrites that row.
				if ( dbOrg.org_guid != storedOrg.OrgGuid )
				{
					throw new Exception( string.Format( "Unable to update org. Org guid in method call ({0}) does not match existing org guid on the org ({1})." , storedOrg.OrgGuid , dbOrg.org_guid ) );
				}
				xUD_org.ToDAL( storedOrg , dbOrg );
			}

			DC.SubmitChanges();
			// This is read after SubmitChanges, so an insert returns the value the submit left on
			// the new row object.
			return dbOrg.org_id;
		} // StoreOrgImpl()



		// StoreOrg
		#endregion // StoreOrg



		#region GetOrgs

		// GetOrgs



		public List<Org> GetOrgs()
		{
			// ReloadDataContext to prevent optimistic concurrency errors in the DAL
			ReloadDataContext();

			using ( var tran = new TransactionScope( TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted } ) )
			{
				var res = GetOrgsImpl();
				tran.Complete();

				return res;
			}
		} // GetOrgs()



		private List<Org> GetOrgsImpl()
		{
			// Select...
			var res = new List<Org>();
			// Reads every org row with no filter. An empty table gives an empty list.
			var dbOrgs = DC.xUD_orgs.Select( a => a );
			foreach ( var dbOrg in dbOrgs )
			{
				var org = new Org();
				xUD_org.ToBL( dbOrg , org );
				res.Add( org );
			}
			return res;
		} // GetOrgsImpl()



		// GetOrgs
		#endregion // GetOrgs



		#region GetOrg

		// GetOrg



		/// <summary>
		/// Returns a specific org.
		/// </summary>
		/// <param name="orgGuid"></param>
		/// <returns>null if there is no org with the specified orgGuid, the org otherwise</returns>
		public Org GetOrg( string orgGuid )
		{
			// ReloadDataContext to prevent optimistic concurrency errors in the DAL
			ReloadDataContext();

			using ( var tran = new TransactionScope( TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted } ) )
			{
				Org res = GetOrgImpl( orgGuid );
				tran.Complete();

				return res;
			}
		} // GetOrg()



		/// <summary>
		/// Looks an org up by org_guid and returns null when none matches.
		/// </summary>
		private Org GetOrgImpl( string orgGuid )
		{
			// Select...
			var dbOrg = DC.xUD_orgs.Where( a => a.org_guid == orgGuid ).FirstOrDefault();
			if ( dbOrg == null )
			{
				return null;
			}
			var org = new Org();
			xUD_org.ToBL( dbOrg , org );
			return org;
		} // GetOrgImpl()



		// GetOrg
		#endregion // GetOrg



		#region GetOrgsFromOrgData

		public List<Org> GetOrgsFromOrgData( string type, string value )
		{
			// ReloadDataContext to prevent optimistic concurrency errors in the DAL
			ReloadDataContext();

			using ( var tran = new TransactionScope( TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted } ) )
			{
				var res = GetOrgsFromOrgDataImpl( type, value );
				tran.Complete();

				return res;
			}
		} // GetOrgsFromOrgData()



		/// <summary>
		/// Finds orgs by an exact type and value pair in their data rows.
		/// </summary>
		private List<Org> GetOrgsFromOrgDataImpl( string type, string value )
		{
			// The result holds one entry per matching data row, so an org holding the same pair
			// twice appears twice.
			var dbOrg = DC.xUD_org_datas.Where( a => a.data_type == type && a.data_value == value ).Select(a => a.xUD_org);
			var res = new List<Org>();
			foreach ( var o in dbOrg )
			{
				var org = new Org();
				xUD_org.ToBL( o , org );
				res.Add( org );
			}
			return res;
		} // GetOrgsFromOrgDataImpl()



		// GetOrgsFromOrgData
		#endregion // GetOrgsFromOrgData



		#region RemoveOrg

		// RemoveOrg



		public void RemoveOrg( int orgId )
		{
			// ReloadDataContext to prevent optimistic concurrency errors in the DAL
			ReloadDataContext();

			using ( var tran = new TransactionScope( TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted } ) )
			{
				RemoveOrgImpl( orgId );
				tran.Complete();
			}
		} // RemoveOrg()



		/// <summary>
		/// Deletes an org by id. A missing id returns without error.
		/// </summary>
		private void RemoveOrgImpl( int orgId )
		{
			var dbOrg = DC.xUD_orgs.Where( a => a.org_id == orgId ).FirstOrDefault();
			if ( dbOrg == null )
			{
				return;
			}
			DC.xUD_orgs.DeleteOnSubmit( dbOrg );
			DC.SubmitChanges();
		} // RemoveOrgImpl()



		// RemoveOrg
		#endregion // RemoveOrg



		#region GetGlobalSetting

		// GetGlobalSetting



		public GlobalSetting GetGlobalSetting()
		{
			// ReloadDataContext to prevent optimistic concurrency errors in the DAL
			ReloadDataContext();

			using ( var tran = new TransactionScope( TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted } ) )
			{
				GlobalSetting res = GetGlobalSettingImpl();
				tran.Complete();

				return res;
			}
		} // GetGlobalSetting()



		private GlobalSetting GetGlobalSettingImpl()
		{
			// Global settings are kept in the row whose global_setting_id is 1; the writer below
			// looks up the same id.
			var dbGlobalSetting = DC.xUD_global_settings.Where( a => a.global_setting_id == 1 ).FirstOrDefault();
			// On a missing row, a default GlobalSetting is written through the public
			// StoreGlobalSetting and then returned as is. StoreGlobalSetting's Required scope
			// joins the one GetGlobalSetting opened, so the first read also performs a write.
			if ( dbGlobalSetting == null )
			{
				var gs = new GlobalSetting();
				StoreGlobalSetting( gs );
				return gs;
			}
			var globalSetting = new GlobalSetting();
			xUD_global_setting.ToBL( dbGlobalSetting , globalSetting );
			return globalSetting;
		} // GetGlobalSettingImpl()

		#endregion // GetGlobalSetting



		#region StoreGlobalSetting

		// StoreGlobalSetting



		public void StoreGlobalSetting( GlobalSetting gs )
		{
			// ReloadDataContext to prevent optimistic concurrency errors in the DAL
			ReloadDataContext();

			using ( var tran = new TransactionScope( TransactionScopeOption.Required, new TransactionOptions { IsolationLevel = System.Transactions.IsolationLevel.ReadCommitted } ) )
			{
				StoreGlobalSettingImpl( gs );
				tran.Complete();
			}
		} // StoreGlobalSetting()



		/// <summary>
		/// Writes the settings into the row with id 1. It inserts when that row is missing and
		/// otherwise overwrites the existing row in place.
		/// </summary>
		private void StoreGlobalSettingImpl( GlobalSetting gs )
		{
			xUD_global_setting dbGs = DC.xUD_global_settings.Where( a => a.global_setting_id == 1 ).FirstOrDefault();
			if ( dbGs == null )
			{
				dbGs = new xUD_global_setting();
				xUD_global_setting.ToDAL( gs , dbGs );
				DC.xUD_global_settings.InsertOnSubmit( dbGs );
			}
			else
			{
				xUD_global_setting.ToDAL( gs , dbGs );
			}
			// One SubmitChanges covers both the insert and the update branch.
			DC.SubmitChanges();
		} // StoreGlobalSettingImpl()

		#endregion // StoreGlobalSetting
	} // class UserDirectoryDataLayer
} // namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryDA
