/*
 * Works a SQL Server database for the data layers: finding, creating and dropping it, its users,
 * its module version tables, and running scripts. Every connection is made by one provider factory
 * from the connection string, and variants come from editing that string with
 * DbConnectionStringBuilder: a longer connect timeout, or no catalog for work at server level.
 * Creating, dropping and finding the database, and logins, run on a connection without a catalog,
 * since the database may not exist yet; users and roles run inside it. All SQL goes through
 * Command, which binds name/value pairs as parameters and sets no command timeout.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Text.RegularExpressions;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer
{
    /// <summary>
    /// IDBHelper for SQL Server. Connections come from the provider registered as
    /// System.Data.SqlClient; the database is the connection string's Initial Catalog.
    /// </summary>
    public class DbMsSqlHelper : IDBHelper
    {
        /// <summary>
        /// Ten minutes, written to the Connect Timeout key; it bounds how long opening a connection
        /// may wait, not how long a command runs.
        /// </summary>
        private const int LargeTimeOutSeconds = 600;

        /// <summary>
        /// Matches a line holding only GO, in any case, with optional whitespace; Multiline makes ^
        /// and $ match at every line. GO separates batches for the client tools and is not T-SQL,
        /// so it must be cut out before the server sees the script.
        /// </summary>
        private static readonly Regex GoLine = new Regex(@"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase);

        private readonly string _connectionString;
        private readonly DbProviderFactory _factory;

        public DbMsSqlHelper(string connectionString)
        {
            _connectionString = connectionString;
            // The factory is looked up once per helper; GetFactory throws when no provider of that
            // name is registered, so that shows here, at construction.
            _factory = DbProviderFactories.GetFactory(DbProviderInvariantNames.MSSQL);
        }

        public string GetMyDatabaseScriptName()
        {
            return "mssql";
        }

        /// <summary>
        /// An open connection to the database.
        /// </summary>
        public IDbConnection GetConnection()
        {
            // The caller owns the open connection and must dispose it.
            var connection = CreateConnection(_connectionString);
            connection.Open();
            return connection;
        }

        public IDbConnection GetConnectionWithLargeTimeOut()
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = _connectionString };
            // Setting the key replaces any value already in the string, so "Connect Timeout=15"
            // becomes 600.
            builder["Connect Timeout"] = LargeTimeOutSeconds;
            var connection = CreateConnection(builder.ConnectionString);
            connection.Open();
            return connection;
        }

        /// <summary>
        /// A connection to the server, not yet open, as the database is created or dropped on it.
        /// </summary>
        public IDbConnection GetConnectionWithoutDatabaseSelected()
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = _connectionString };
            // Both synonyms are removed, as either can name the catalog; the connection then
            // starts in the login's default database. It is returned unopened, so each caller
            // opens it.
            builder.Remove("Initial Catalog");
            builder.Remove("Database");
            return CreateConnection(builder.ConnectionString);
        }

        public IDbTransaction BeginTransaction(IDbConnection connection)
        {
            // Under READ_COMMITTED_SNAPSHOT, which AssertReadCommittedSnapshot turns on, this
            // level reads row versions instead of waiting for locks.
            return connection.BeginTransaction(IsolationLevel.ReadCommitted);
        }

        /// <summary>
        /// Readers must not block writers while the server runs: the database reads row versions.
        /// </summary>
        public void AssertReadCommittedSnapshot(IDbConnection connection)
        {
            // The name is a parameter and is compared lower-cased on both sides, so the case in
            // the connection string need not match the server's.
            var on = Scalar(connection, null, "SELECT is_read_committed_snapshot_on FROM sys.databases WHERE LOWER(name) = LOWER(@name)", "@name", GetDatabaseName());
            if (!Convert.ToBoolean(on))
            {
                // A database name cannot be a parameter, so it is bracket-quoted. WITH ROLLBACK
                // IMMEDIATE rolls back other sessions' open transactions, since the option can
                // only be switched when no other session is using the database.
                Execute(connection, null, string.Format("ALTER DATABASE {0} SET READ_COMMITTED_SNAPSHOT ON WITH ROLLBACK IMMEDIATE", QuoteName(GetDatabaseName())));
            }
        }

        public bool QueryDatabaseFound()
        {
            // No catalog is selected, so the open succeeds even when the database is missing.
            using (var connection = GetConnectionWithoutDatabaseSelected())
            {
                connection.Open();
                return DatabaseExists(connection);
            }
        }

        public string GetDatabaseName()
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = _connectionString };
            object name;
            // Initial Catalog wins over Database; null when the string has neither.
            return builder.TryGetValue("Initial Catalog", out name) || builder.TryGetValue("Database", out name) ? (string)name : null;
        }

        /// <summary>
        /// The first row of {modulePrefix}version; "0" when the module has no version table yet.
        /// </summary>
        public string GetDatabaseVersion(IDbTransaction sqlTransaction, IDbConnection sqlConnection, string modulePrefix)
        {
            // Looks in the current database for the module's table: prefix "sales_" looks for
            // sales_version, in any case.
            var tables = Scalar(sqlConnection, sqlTransaction, "SELECT COUNT(*) FROM INFORMATION_SCHEMA.TABLES WHERE LOWER(TABLE_NAME) = LOWER(@name)", "@name", modulePrefix + "version");
            if (Convert.ToInt32(tables) == 0)
            {
                return "0";
            }
            // A table name cannot be a parameter, so it is bracket-quoted; the value is cast to
            // string, so the column must hold text. An empty table gives "0", as a missing one
            // does.
            var version = Scalar(sqlConnection, sqlTransaction, string.Format("SELECT TOP 1 version FROM {0}", QuoteName(modulePrefix + "version")));
            return version == null || version == DBNull.Value ? "0" : (string)version;
        }

        /// <summary>
        /// Creates the database unless it is there; true when it was created.
        /// </summary>
        public bool CreateDatabase()
        {
            using (var connection = GetConnectionWithoutDatabaseSelected())
            {
                connection.Open();
                // An existing database is left as it is and reported with false.
                if (DatabaseExists(connection))
                {
                    return false;
                }
                Execute(connection, null, string.Format("CREATE DATABASE {0}", QuoteName(GetDatabaseName())));
                return true;
            }
        }

        /// <summary>
        /// Drops the database, closing the connections to it; a missing database is left alone.
        /// </summary>
        public void DropDatabase()
        {
            using (var connection = GetConnectionWithoutDatabaseSelected())
            {
                connection.Open();
                if (!DatabaseExists(connection))
                {
                    return;
                }
                var name = QuoteName(GetDatabaseName());
                // SINGLE_USER with ROLLBACK IMMEDIATE ends the other sessions, whose open
                // connections would make DROP DATABASE fail; this connection has no catalog, so it
                // is not one of them.
                Execute(connection, null, string.Format("ALTER DATABASE {0} SET SINGLE_USER WITH ROLLBACK IMMEDIATE", name));
                Execute(connection, null, string.Format("DROP DATABASE {0}", name));
            }
        }

        /// <summary>
        /// A server login with a user of the same name in the database, who may read, and write
        /// unless readOnlyUser.
        /// </summary>
        public void CreateDatabaseUser(string username, string password, bool readOnlyUser)
        {
            using (var connection = GetConnectionWithoutDatabaseSelected())
            {
                connection.Open();
                // The login is made at server level first, as the database user below is mapped to
                // it by name.
                Execute(connection, null, "EXEC sp_addlogin @loginame = @login, @passwd = @password, @defdb = @database",
                    "@login", username, "@password", password, "@database", GetDatabaseName());
            }
            // GetConnection opens into the database itself, where the user and role memberships
            // live.
            using (var connection = GetConnection())
            {
                Execute(connection, null, "EXEC sp_adduser @loginame = @login, @name_in_db = @login", "@login", username);
                Execute(connection, null, "EXEC sp_addrolemember @rolename = @role, @membername = @login", "@role", "db_datareader", "@login", username);
                if (!readOnlyUser)
                {
                    // Writer rights come only on top of reader rights, for users that are not
                    // read-only.
                    Execute(connection, null, "EXEC sp_addrolemember @rolename = @role, @membername = @login", "@role", "db_datawriter", "@login", username);
                }
            }
        }

        public void DropDatabaseUser(string username)
        {
            // The reverse order of CreateDatabaseUser: the database user goes before the login it
            // maps to.
            using (var connection = GetConnection())
            {
                Execute(connection, null, "EXEC sp_dropuser @name_in_db = @login", "@login", username);
            }
            using (var connection = GetConnectionWithoutDatabaseSelected())
            {
                connection.Open();
                Execute(connection, null, "EXEC sp_droplogin @loginame = @login", "@login", username);
            }
        }

        /// <summary>
        /// Runs a script batch by batch, split at its GO lines. A transaction that has already
        /// ended is not used.
        /// </summary>
        public void DoSqlCommand(IDbConnection sqlConnection, string cmd, IDbTransaction sqlTransaction)
        {
            // ADO.NET sets a transaction's Connection to null once it is committed or rolled back;
            // commands then run with no transaction rather than failing on a finished one.
            if (sqlTransaction != null && sqlTransaction.Connection == null)
            {
                sqlTransaction = null;
            }
            // Splitting drops the GO lines: "A\nGO\nB" gives "A\n" and "\nB". Blank pieces, such
            // as after a trailing GO, are skipped.
            foreach (var batch in GoLine.Split(cmd))
            {
                if (batch.Trim().Length > 0)
                {
                    Execute(sqlConnection, sqlTransaction, batch);
                }
            }
        }

        private IDbConnection CreateConnection(string connectionString)
        {
            var connection = _factory.CreateConnection();
            connection.ConnectionString = connectionString;
            return connection;
        }

        private bool DatabaseExists(IDbConnection connection)
        {
            return Convert.ToInt32(Scalar(connection, null, "SELECT COUNT(*) FROM sys.databases WHERE LOWER(name) = LOWER(@name)", "@name", GetDatabaseName())) > 0;
        }

        private static string QuoteName(string name)
        {
            // Closing brackets are doubled so the name stays one identifier: "a]b" becomes
            // "[a]]b]".
            return "[" + name.Replace("]", "]]") + "]";
        }

        private static IDbCommand Command(IDbConnection connection, IDbTransaction transaction, string sql, object[] parameters)
        {
            var command = connection.CreateCommand();
            command.CommandText = sql;
            command.Transaction = transaction;
            // Zero means no limit, so long scripts and ALTER DATABASE are never cut off by a
            // timeout.
            command.CommandTimeout = 0;
            // Parameters come as name, value pairs: four items give two parameters; with an odd
            // count the last item is ignored. A null value is sent as DBNull.
            for (int i = 0; i + 1 < parameters.Length; i += 2)
            {
                var parameter = command.CreateParameter();
                parameter.ParameterName = (string)parameters[i];
                parameter.Value = parameters[i + 1] ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }

        private static void Execute(IDbConnection connection, IDbTransaction transaction, string sql, params object[] parameters)
        {
            // The command is disposed after running; the connection stays with the caller.
            using (var command = Command(connection, transaction, sql, parameters))
            {
                command.ExecuteNonQuery();
            }
        }

        private static object Scalar(IDbConnection connection, IDbTransaction transaction, string sql, params object[] parameters)
        {
            using (var command = Command(connection, transaction, sql, parameters))
            {
                return command.ExecuteScalar();
            }
        }
    }
}
