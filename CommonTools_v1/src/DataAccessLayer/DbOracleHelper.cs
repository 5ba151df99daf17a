/*
 * Works an Oracle schema for the data layers as DbMsSqlHelper does for SQL Server, through the
 * same IDBHelper calls. The connection string's User ID names the schema, so every connection is
 * the same unaltered one, with no timeout or catalog variant. Creating and dropping the schema and
 * its users is refused, and CreateDatabase reports nothing made. Queries go through Scalar, which
 * binds at most the one parameter :name; scripts are split into blocks at lines holding only "/".
 */
using System;
using System.Data;
using System.Data.Common;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer
{
    /// <summary>
    /// IDBHelper for Oracle, through the provider registered as System.Data.OracleClient. An
    /// Oracle "database" is the schema of the connection's user: it is made by the DBA with its
    /// user, so creating and dropping it and its users is not done here.
    /// </summary>
    public class DbOracleHelper : IDBHelper
    {
        private readonly string _connectionString;
        private readonly DbProviderFactory _factory;

        public DbOracleHelper(string connectionString)
        {
            _connectionString = connectionString;
            // GetFactory throws when no provider of this name is registered, so that shows at
            // construction.
            _factory = DbProviderFactories.GetFactory("System.Data.OracleClient");
        }

        public string GetMyDatabaseScriptName()
        {
            return "oracle";
        }

        public IDbConnection GetConnection()
        {
            // The caller owns the open connection and must dispose it.
            var connection = GetConnectionWithoutDatabaseSelected();
            connection.Open();
            return connection;
        }

        public IDbConnection GetConnectionWithLargeTimeOut()
        {
            // No separate connect timeout is set; this is the ordinary connection.
            return GetConnection();
        }

        /// <summary>
        /// The schema comes with the user, so this is the same connection, not yet open.
        /// </summary>
        public IDbConnection GetConnectionWithoutDatabaseSelected()
        {
            var connection = _factory.CreateConnection();
            connection.ConnectionString = _connectionString;
            return connection;
        }

        public IDbTransaction BeginTransaction(IDbConnection connection)
        {
            // Oracle reads at this level see data as committed when each statement began, without
            // waiting for writers.
            return connection.BeginTransaction(IsolationLevel.ReadCommitted);
        }

        /// <summary>
        /// Oracle's readers always read a consistent snapshot.
        /// </summary>
        public void AssertReadCommittedSnapshot(IDbConnection connection)
        {
        }

        public bool QueryDatabaseFound()
        {
            using (var connection = GetConnection())
            {
                // Oracle keeps unquoted names upper-cased, so UPPER lets "scott" from the
                // connection string match SCOTT in all_users.
                return Convert.ToInt32(Scalar(connection, null, "SELECT COUNT(*) FROM all_users WHERE username = UPPER(:name)", GetDatabaseName())) > 0;
            }
        }

        public string GetDatabaseName()
        {
            var builder = new DbConnectionStringBuilder { ConnectionString = _connectionString };
            object name;
            // The user named by User ID owns the schema that stands for the database; null when
            // the key is absent.
            return builder.TryGetValue("User ID", out name) ? (string)name : null;
        }

        public string GetDatabaseVersion(IDbTransaction sqlTransaction, IDbConnection sqlConnection, string modulePrefix)
        {
            // user_tables lists only the connected user's tables: prefix "sales_" looks for
            // SALES_VERSION.
            if (Convert.ToInt32(Scalar(sqlConnection, sqlTransaction, "SELECT COUNT(*) FROM user_tables WHERE table_name = UPPER(:name)", modulePrefix + "version")) == 0)
            {
                return "0";
            }
            // The table name is left unquoted, so Oracle upper-cases it, matching the lookup
            // above; a null name adds no parameter. An empty table gives "0".
            var version = Scalar(sqlConnection, sqlTransaction, string.Format("SELECT version FROM {0}version WHERE ROWNUM = 1", modulePrefix), null);
            return version == null || version == DBNull.Value ? "0" : (string)version;
        }

        public bool CreateDatabase()
        {
            // False: nothing is created, as the schema comes with its user.
            return false;
        }

        public void DropDatabase()
        {
            throw new NotSupportedException("An Oracle schema is dropped with its user, by the DBA.");
        }

        public void CreateDatabaseUser(string username, string password, bool readOnlyUser)
        {
            throw new NotSupportedException("Oracle users are made by the DBA.");
        }

        public void DropDatabaseUser(string username)
        {
            throw new NotSupportedException("Oracle users are dropped by the DBA.");
        }

        /// <summary>
        /// Runs a script block by block, split at lines holding only "/".
        /// </summary>
        public void DoSqlCommand(IDbConnection sqlConnection, string cmd, IDbTransaction sqlTransaction)
        {
            // A committed or rolled-back transaction has a null Connection; its blocks then run
            // with no transaction.
            if (sqlTransaction != null && sqlTransaction.Connection == null)
            {
                sqlTransaction = null;
            }
            // A line holding only "/" ends a PL/SQL block in Oracle's client tools; it is cut out,
            // and blank blocks are skipped.
            foreach (var block in System.Text.RegularExpressions.Regex.Split(cmd, @"^\s*/\s*$", System.Text.RegularExpressions.RegexOptions.Multiline))
            {
                if (block.Trim().Length > 0)
                {
                    // Each block runs through ExecuteScalar and its result is discarded.
                    Scalar(sqlConnection, sqlTransaction, block, null);
                }
            }
        }

        private static object Scalar(IDbConnection connection, IDbTransaction transaction, string sql, string name)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                command.Transaction = transaction;
                // Only one parameter can be bound, always named :name, in Oracle's colon bind
                // syntax; SQL using another name gets no value.
                if (name != null)
                {
                    var parameter = command.CreateParameter();
                    parameter.ParameterName = ":name";
                    parameter.Value = name;
                    command.Parameters.Add(parameter);
                }
                return command.ExecuteScalar();
            }
        }
    }
}
