/*
 * Declares database housekeeping over System.Data's provider-neutral IDbConnection and
 * IDbTransaction. It obtains connections (plain, long-timeout or with no database selected),
 * begins transactions, checks whether the database exists and its version, creates or drops the
 * database and its users, and runs raw SQL commands.
 */
namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer
{
    using System.Data;

    public interface IDBHelper
    {
        string GetMyDatabaseScriptName();
        IDbConnection GetConnection();
        IDbConnection GetConnectionWithLargeTimeOut();
        IDbConnection GetConnectionWithoutDatabaseSelected();
        IDbTransaction BeginTransaction(IDbConnection connection);
        void AssertReadCommittedSnapshot(IDbConnection connection);
        bool QueryDatabaseFound();
        string GetDatabaseName();
        /// <summary>
        /// Takes the transaction before the connection, whereas DoSqlCommand takes connection,
        /// command and then transaction; keep each call's argument order straight.
        /// </summary>
        string GetDatabaseVersion(IDbTransaction sqlTransaction, IDbConnection sqlConnection, string modulePrefix);
        bool CreateDatabase();
        void DropDatabase();
        void CreateDatabaseUser(string username, string password, bool readOnlyUser);
        void DropDatabaseUser(string username);
        void DoSqlCommand(IDbConnection sqlConnection, string cmd, IDbTransaction sqlTransaction);
    }
}
