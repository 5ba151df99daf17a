/*
 * Builds and upgrades the Link database from the SQL scripts embedded in LinkBusiness, using
 * DatabaseManager directly with a module that names those scripts. The test has a catalog of its
 * own and stays outside the shared collection, so dropping and rebuilding it leaves the other
 * tests' database alone. It checks which scripts are queued, that a second update finds nothing to
 * do, the resulting version, and that deleting an adapter cascades to its external client rows.
 */
using System.Data.Common;
using System.Data.Linq;
using System.Reflection;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Xunit;

namespace Tests.LinkBusiness.Data
{
    /// <summary>
    /// The Link database from the scripts embedded in LinkBusiness, made and upgraded by
    /// DatabaseManager on the SQL Server stand-in, in a database of its own.
    /// </summary>
    public class LinkDatabaseTests
    {
        private static readonly string ConnectionString = "Data Source=.;Integrated Security=True;Initial Catalog=LinkData_Schema" + (System.AppDomain.CurrentDomain.BaseDirectory.GetHashCode() & 0xffff);

        /// <summary>The Link module as DataLayerUL names it: GalbemexLink 1.0.68, no prefix, scripts in LinkBusiness.</summary>
        private class LinkModule : DataLayerBase<DataContext>
        {
            public LinkModule(string connectionString) : base(connectionString) { }

            /// <summary>
            /// The version that DatabaseManager brings this module's schema up to.
            /// </summary>
            public override string RequiredModuleVersion { get { return "1.0.68"; } }
            public override string ModuleName { get { return "GalbemexLink"; } }
            public override string ModulePrefix { get { return ""; } }
            /// <summary>
            /// The scripts are looked up in the assembly that holds enumScheduleTaskType.
            /// </summary>
            public override Assembly DbScriptAssembly { get { return typeof(enumScheduleTaskType).Assembly; } }
        }

        /// <summary>
        /// Runs one SQL statement on a connection of its own and returns the first column of the
        /// first row. For an INSERT or DELETE that result is not used.
        /// </summary>
        private static object Scalar(string sql)
        {
            using (var connection = DbProviderFactories.GetFactory(DbProviderInvariantNames.MSSQL).CreateConnection())
            {
                connection.ConnectionString = ConnectionString;
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = sql;
                return command.ExecuteScalar();
            }
        }

        [Fact]
        public void UpdateAllCreatesTheLinkDatabaseAtItsVersionWithCascadingKeys()
        {
            var dm = new DatabaseManager(ConnectionString, DatabaseType.MSSQL);
            dm.DropDatabase();
            dm.Add(typeof(LinkModule));
            // The creation script's name is built from the module name, the database type, the
            // starting version 0 and the target version.
            Assert.Contains("GalbemexLink-mssql-0-1.0.68.sql", dm.GetUpdatelist());

            // The first run applies the scripts and returns true.
            Assert.True(dm.UpdateAll(true));
            // The second run finds nothing to apply and returns false.
            Assert.False(dm.UpdateAll(true));
            Assert.Equal("1.0.68", dm.QueryVersionString(""));

            Scalar("INSERT INTO [dbo].[adapter] ([adapter_type]) VALUES (1)");
            // MAX(adapter_id) picks the adapter row just inserted, so the client row refers to it.
            Scalar("INSERT INTO [dbo].[adapter_external_client] ([adapter_id], [username]) SELECT MAX([adapter_id]), 'client' FROM [dbo].[adapter]");
            Assert.Equal("client", Scalar("SELECT [username] FROM [dbo].[adapter_external_client]"));
            Scalar("DELETE FROM [dbo].[adapter]");
            // Deleting every adapter also removed its external client row, which shows that the
            // key cascades.
            Assert.Equal(0, System.Convert.ToInt32(Scalar("SELECT COUNT(*) FROM [dbo].[adapter_external_client]")));
            // The test's own database is dropped when it ends.
            dm.DropDatabase();
        }
    }
}
