// Stands in for SQL Server: the ADO.NET provider factory that stubs/start-services.sh registers
// under the invariant name System.Data.SqlClient. It hands on to PostgreSQL through Npgsql.
using System;
using System.Data.Common;
using System.IO;
using System.Reflection;
using Npgsql;

namespace SqlServerStandIn
{
    public sealed class SqlServerStandInFactory : DbProviderFactory
    {
        /// <summary>DbProviderFactories reads this field.</summary>
        public static readonly SqlServerStandInFactory Instance = new SqlServerStandInFactory();

        /// <summary>
        /// Npgsql and what it needs lie beside this assembly (start-services.sh puts them in its GAC
        /// folder), where the application that loads the provider does not look.
        /// </summary>
        static SqlServerStandInFactory()
        {
            var folder = Path.GetDirectoryName(typeof(SqlServerStandInFactory).Assembly.Location);
            AppDomain.CurrentDomain.AssemblyResolve += (sender, e) =>
            {
                var file = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
                return File.Exists(file) ? Assembly.LoadFrom(file) : null;
            };
        }

        public override DbConnection CreateConnection()
        {
            return new StandInConnection();
        }

        public override DbCommand CreateCommand()
        {
            return new StandInCommand(null, new NpgsqlCommand());
        }

        public override DbParameter CreateParameter()
        {
            return new NpgsqlParameter();
        }

        public override DbConnectionStringBuilder CreateConnectionStringBuilder()
        {
            return new DbConnectionStringBuilder();
        }
    }
}
