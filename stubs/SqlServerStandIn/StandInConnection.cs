// Stands in for SQL Server: a connection that takes a SQL Server connection string, maps it to
// PostgreSQL's and hands on to an NpgsqlConnection.
using System;
using System.Data;
using System.Data.Common;
using Npgsql;

namespace SqlServerStandIn
{
    public sealed class StandInConnection : DbConnection
    {
        /// <summary>Where Integrated Security connects: Debian's PostgreSQL socket (peer authentication).</summary>
        public const string SocketDirectory = "/var/run/postgresql";

        private string _connectionString = "";

        public StandInConnection()
        {
            Inner = new NpgsqlConnection();
        }

        public NpgsqlConnection Inner { get; private set; }

        public override string ConnectionString
        {
            get { return _connectionString; }
            set
            {
                _connectionString = value ?? "";
                Inner.ConnectionString = MapConnectionString(_connectionString);
            }
        }

        /// <summary>
        /// Maps the keys of a SQL Server connection string to Npgsql's. Integrated Security connects
        /// as the user running the program through the local socket; names are folded to lower case,
        /// as the rewritten SQL folds them.
        /// </summary>
        public static string MapConnectionString(string sqlServerConnectionString)
        {
            var source = new DbConnectionStringBuilder { ConnectionString = sqlServerConnectionString };
            var target = new NpgsqlConnectionStringBuilder();
            string dataSource = Get(source, "Data Source", "Server", "Address", "Addr", "Network Address") ?? ".";
            string database = Get(source, "Initial Catalog", "Database");
            string user = Get(source, "User ID", "UID", "User");
            string integrated = Get(source, "Integrated Security", "Trusted_Connection");
            // Without a User ID the connection is integrated here, whatever Integrated Security
            // says.
            bool useIntegrated = user == null || (integrated != null && (integrated.Equals("SSPI", StringComparison.OrdinalIgnoreCase) || integrated.Equals("true", StringComparison.OrdinalIgnoreCase) || integrated.Equals("yes", StringComparison.OrdinalIgnoreCase)));

            string host = dataSource.Trim();
            if (host.StartsWith("tcp:", StringComparison.OrdinalIgnoreCase)) host = host.Substring(4);
            int instance = host.IndexOf('\\');
            // A named instance after a backslash is dropped, so "host\name" with no comma port
            // connects to host on Npgsql's default port rather than to that instance.
            if (instance >= 0) host = host.Substring(0, instance);
            int comma = host.IndexOf(',');
            if (comma >= 0)
            {
                target.Port = int.Parse(host.Substring(comma + 1).Trim());
                host = host.Substring(0, comma);
            }
            if (host == "" || host == "." || host.Equals("(local)", StringComparison.OrdinalIgnoreCase)) host = "localhost";

            if (useIntegrated)
            {
                target.Host = SocketDirectory;
                target.Username = Environment.UserName.ToLowerInvariant();
            }
            else
            {
                target.Host = host;
                target.Username = user.ToLowerInvariant();
                target.Password = Get(source, "Password", "PWD");
            }
            target.Database = string.IsNullOrEmpty(database) ? "postgres" : database.ToLowerInvariant();
            target.SearchPath = "dbo,public";
            target.Enlist = true;
            string timeout = Get(source, "Connect Timeout", "Connection Timeout", "Timeout");
            // Connect timeouts above 1024 seconds are cut to 1024 here, where SqlConnection keeps
            // the value given.
            if (timeout != null) target.Timeout = Math.Min(int.Parse(timeout), 1024);
            string pooling = Get(source, "Pooling");
            if (pooling != null) target.Pooling = bool.Parse(pooling);
            string maxPool = Get(source, "Max Pool Size");
            if (maxPool != null) target.MaxPoolSize = int.Parse(maxPool);
            return target.ConnectionString;
        }

        private static string Get(DbConnectionStringBuilder b, params string[] keys)
        {
            foreach (var key in keys)
            {
                object value;
                if (b.TryGetValue(key, out value) && value != null) return value.ToString();
            }
            return null;
        }

        public override string Database { get { return Inner.Database; } }

        public override string DataSource { get { return Inner.DataSource; } }

        /// <summary>Reports SQL Server 2008, so LINQ to SQL writes the SQL the rewriter knows.</summary>
        public override string ServerVersion { get { return "10.00.1600"; } }

        public override ConnectionState State { get { return Inner.State; } }

        public override void ChangeDatabase(string databaseName)
        {
            // The database name is folded to lower case here, which SqlConnection does not do.
            Inner.ChangeDatabase(databaseName.ToLowerInvariant());
        }

        public override void Close()
        {
            Inner.Close();
        }

        public override void Open()
        {
            Inner.Open();
        }

        public override void EnlistTransaction(System.Transactions.Transaction transaction)
        {
            Inner.EnlistTransaction(transaction);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            // A Snapshot transaction runs as RepeatableRead on PostgreSQL instead of as SQL
            // Server's snapshot isolation.
            if (isolationLevel == IsolationLevel.Snapshot) isolationLevel = IsolationLevel.RepeatableRead;
            return new StandInTransaction(this, Inner.BeginTransaction(isolationLevel));
        }

        protected override DbCommand CreateDbCommand()
        {
            return new StandInCommand(this, Inner.CreateCommand());
        }

        protected override DbProviderFactory DbProviderFactory { get { return SqlServerStandInFactory.Instance; } }

        public override DataTable GetSchema(string collectionName, string[] restrictionValues)
        {
            return Inner.GetSchema(collectionName, restrictionValues);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    public sealed class StandInTransaction : DbTransaction
    {
        private readonly StandInConnection _connection;

        public StandInTransaction(StandInConnection connection, NpgsqlTransaction inner)
        {
            _connection = connection;
            Inner = inner;
        }

        public NpgsqlTransaction Inner { get; private set; }

        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }

        /// <summary>Null once committed or rolled back, as with SQL Server.</summary>
        protected override DbConnection DbConnection { get { return Inner.Connection == null ? null : _connection; } }

        public override void Commit()
        {
            Inner.Commit();
        }

        public override void Rollback()
        {
            Inner.Rollback();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Inner.Dispose();
            base.Dispose(disposing);
        }
    }
}
