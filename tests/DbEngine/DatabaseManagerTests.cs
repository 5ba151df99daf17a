/*
 * Runs the database manager against a local SQL Server with Windows authentication: creating a
 * database from a module's scripts, upgrading it, refusing newer versions, checking connections,
 * making users and applying a diff of two schema models. Each test uses its own database named
 * DbEngine_ plus a suffix. NewDatabase drops that database before registering the module, and each
 * test drops it again at the end. Execute runs raw SQL beside the manager to set up data or states
 * the manager would not make itself.
 */
using System;
using System.Data.Common;
using System.Linq;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGeneric;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DatabaseTool.ModelGenericDiff;
using Xunit;

namespace Tests.DbEngine
{
    /// <summary>
    /// The database jobs of CommonTools_v1 through DatabaseManager, against the SQL Server stand-in
    /// that stubs/start-services.sh registers. Each test has a database of its own.
    /// </summary>
    public class DatabaseManagerTests
    {
        private const string Server = "Data Source=.;Integrated Security=True;";

        private static string ConnectionString(string database)
        {
            // For example, ConnectionString("Create") is the server part followed by Initial
            // Catalog=DbEngine_Create.
            return Server + "Initial Catalog=DbEngine_" + database;
        }

        /// <summary>A manager for the 1.1 module (or the given one) on a database dropped first.</summary>
        private static DatabaseManager NewDatabase(string database, Type module = null)
        {
            var dm = new DatabaseManager(ConnectionString(database), DatabaseType.MSSQL);
            // Dropping first means a database left over from an earlier failed run cannot change
            // the result.
            dm.DropDatabase();
            dm.Add(module ?? typeof(DbEngineTestDataLayer));
            return dm;
        }

        private static void Execute(string database, string sql)
        {
            // Each call opens a fresh connection on the test database and runs one non-query,
            // outside any transaction, through the provider registered under the MSSQL name.
            using (var connection = DbProviderFactories.GetFactory(DbProviderInvariantNames.MSSQL).CreateConnection())
            {
                connection.ConnectionString = ConnectionString(database);
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        [Fact]
        public void UpdateAllCreatesTheDatabaseWithItsScriptsAndStaticScript()
        {
            var dm = NewDatabase("Create");
            // The list starts with database creation and then each script along the path from 0 to
            // 1.1, in order.
            Assert.Equal(new[] { "Create Database", "DbEngineTest-mssql-0-1.0.sql", "DbEngineTest-mssql-1.0-1.1.sql" }, dm.GetUpdatelist());

            Assert.True(dm.UpdateAll(true));
            // A second run finds nothing to do and returns false, so the result tells whether any
            // update was applied.
            Assert.False(dm.UpdateAll(true));

            Assert.Equal("1.1", dm.QueryVersionString("dbe_"));
            Assert.Empty(dm.GetModulesNeedingUpdate());
            using (var dl = new DbEngineTestDataLayer(ConnectionString("Create")))
            {
                // A row named seed exists right after creation, so creation also loads data and
                // not only schema.
                Assert.Equal(1, dl.CountActive("seed"));
            }
            dm.DropDatabase();
            Assert.False(dm.QueryDatabaseFound());
        }

        [Fact]
        public void UpdateAllUpgradesAnOlderDatabaseAlongTheShortestPath()
        {
            // The older module builds the database at 1.0, and a row is then inserted directly to
            // check that the upgrade keeps existing data.
            NewDatabase("Upgrade", typeof(DbEngineTestDataLayerV10)).UpdateAll(true);
            Execute("Upgrade", "INSERT INTO dbe_item (name, active) VALUES ('kept', 1)");
            var dm = new DatabaseManager(ConnectionString("Upgrade"), DatabaseType.MSSQL);
            dm.Add(typeof(DbEngineTestDataLayer));
            Assert.Equal("1.0", dm.QueryVersionString("dbe_"));

            // From 1.0 only the 1.0-to-1.1 script is needed, so the path has one step and the
            // 0-to-1.0 script is not run again.
            var steps = dm.GetModulesNeedingUpdate().Single().UpdatePath;
            Assert.Equal(new[] { "DbEngineTest-mssql-1.0-1.1.sql" }, steps.Select(s => s.ResourceNameFriendly));
            var reported = new System.Collections.Generic.List<string>();
            // GuiUpdate calls the callback once per script with an error flag, and the list marks
            // failures with a suffix.
            Assert.True(dm.GuiUpdate((script, error, message) => reported.Add(script + (error ? " failed" : ""))));

            Assert.Equal(new[] { "DbEngineTest-mssql-1.0-1.1.sql" }, reported);
            Assert.Equal("1.1", dm.QueryVersionString("dbe_"));
            using (var dl = new DbEngineTestDataLayer(ConnectionString("Upgrade")))
            {
                Assert.Equal(1, dl.CountActive("kept"));
            }
            dm.DropDatabase();
        }

        [Fact]
        public void AFailedUpgradeIsReportedAndRolledBackWhole()
        {
            var dm = NewDatabase("Broken", typeof(DbEngineBrokenDataLayer));
            var reported = new System.Collections.Generic.List<string>();

            Assert.False(dm.GuiUpdate((script, error, message) => reported.Add(script + (error ? " failed" : ""))));

            // Creation and the first script succeed and the second fails, yet the version is still
            // 0 afterwards, so nothing of the run is kept.
            Assert.Equal(new[] { "Create Database", "DbEngineBroken-mssql-0-1.0.sql", "DbEngineBroken-mssql-1.0-1.1.sql failed" }, reported);
            Assert.Equal("0", dm.QueryVersionString("dbb_"));
            dm.DropDatabase();
        }

        [Fact]
        public void ADatabaseNewerThanTheModuleIsRefused()
        {
            var dm = NewDatabase("Newer");
            dm.UpdateAll(true);
            // The version row is moved past 1.1 by hand, which makes the database newer than the
            // module.
            Execute("Newer", "UPDATE dbe_version SET version = '2.0'");

            // Both the manager and the data layer constructor refuse such a database, and the
            // version stays 2.0, so nothing was downgraded.
            var refused = Assert.Throws<Exception>(() => dm.UpdateAll(true));
            Assert.Contains("from version 2.0 to version 1.1", refused.Message);
            var unsupported = Assert.Throws<Exception>(() => new DbEngineTestDataLayer(ConnectionString("Newer")));
            Assert.Contains("Database version is: 2.0", unsupported.Message);
            Assert.Equal("2.0", dm.QueryVersionString("dbe_"));
            dm.DropDatabase();
        }

        [Fact]
        public void QueriesTellConnectionDatabaseAndVersion()
        {
            Exception error;
            // Port 1 on localhost gives a connection that fails. QueryConnectionOk returns false
            // and hands back the exception instead of throwing.
            var unreachable = new DatabaseManager("Data Source=localhost,1;Initial Catalog=x;User ID=x;Password=x", DatabaseType.MSSQL);
            Assert.False(unreachable.QueryConnectionOk(out error));
            Assert.NotNull(error);

            var dm = NewDatabase("Queries");
            Assert.True(dm.QueryConnectionOk(out error));
            // Before UpdateAll the server answers but the database does not exist yet, so only the
            // server-level check passes.
            Assert.False(dm.QueryConnectionOkWithDatabaseSelected(out error));
            Assert.False(dm.QueryDatabaseFound());

            dm.UpdateAll(true);
            Assert.True(dm.QueryConnectionOkWithDatabaseSelected(out error));
            Assert.True(dm.QueryDatabaseFound());
            Assert.Equal("1.1", dm.QueryVersionString("dbe_"));
            // A prefix with no version table reports 0.
            Assert.Equal("0", dm.QueryVersionString("other_"));
            dm.DropDatabase();
        }

        [Fact]
        public void ADatabaseUserIsCreatedAndDropped()
        {
            var dm = NewDatabase("Users");
            dm.UpdateAll(true);
            var user = "dbengine_" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var userConnection = "Data Source=localhost;Initial Catalog=DbEngine_Users;User ID=" + user + ";Password=Pw-1234";

            // The third argument true gives a user that, as the asserts show, can read the version
            // and items but gets a DbException on insert.
            dm.CreateDatabaseUser(user, "Pw-1234", true);
            var asUser = new DatabaseManager(userConnection, DatabaseType.MSSQL);
            Assert.Equal("1.1", asUser.QueryVersionString("dbe_"));
            using (var dl = new DbEngineTestDataLayer(userConnection))
            {
                Assert.Equal(1, dl.CountActive("seed"));
                Assert.ThrowsAny<DbException>(() => dl.AddItem("read only"));
            }

            dm.DropDatabaseUser(user);
            Exception error;
            // After DropDatabaseUser the same connection string no longer logs in.
            Assert.False(asUser.QueryConnectionOk(out error));
            dm.DropDatabase();
        }

        [Fact]
        public void DataLayerBaseQueriesInsertsUpdatesDeletesAndRollsBack()
        {
            var dm = NewDatabase("DataLayer");
            dm.UpdateAll(true);
            using (var dl = new DbEngineTestDataLayer(ConnectionString("DataLayer")))
            {
                Assert.Equal("1.1", dl.CheckDatabaseVersion());
                int first = dl.AddItem("first");
                int second = dl.AddItem("second");
                // Ids come from the auto-increment key, so two inserts in a row differ by one
                // here.
                Assert.Equal(first + 1, second);

                dl.Rename(first, "renamed");
                // ReloadDataContext comes before each read so that the read reflects the change
                // just made.
                dl.ReloadDataContext();
                Assert.Equal("renamed", dl.GetItem(first).name);
                dl.Delete(second);
                Assert.Null(dl.GetItem(second));

                // Leaving a TX scope without Complete rolls back everything added inside it, even
                // though the insert could be seen within the scope.
                using (dl.TX())
                {
                    dl.AddItem("rolled back");
                    dl.ReloadDataContext();
                    Assert.Equal(1, dl.CountActive("rolled back"));
                }
                dl.ReloadDataContext();
                Assert.Equal(0, dl.CountActive("rolled back"));

                // Two inserts separated by a reload both stay once Complete is called, so the
                // reload does not end the transaction.
                using (var tx = dl.TX())
                {
                    dl.AddItem("committed");
                    dl.ReloadDataContext();
                    dl.AddItem("committed");
                    tx.Complete();
                }
                dl.ReloadDataContext();
                Assert.Equal(2, dl.CountActive("committed"));
            }
            dm.DropDatabase();
        }

        /// <summary>The test module's item table at 1.0, and at 1.1 with its created column.</summary>
        private static Database ModuleModel(bool version11)
        {
            // Both versions share the same tables and columns except created, so a diff of the two
            // finds exactly that one column.
            var item = new Table { Name = "dbe_item", PrimaryKeys = { "item_id" } };
            item.Columns.Add(new Column(item) { Name = "item_id", ColumnType = ColumnType.INT32, IsAutoIncrement = true });
            item.Columns.Add(new Column(item) { Name = "name", ColumnType = ColumnType.TEXT, Length = 50 });
            item.Columns.Add(new Column(item) { Name = "active", ColumnType = ColumnType.INT1, DefaultValue = "1" });
            if (version11)
            {
                // created is nullable, so it can be added to a table that already has rows.
                item.Columns.Add(new Column(item) { Name = "created", ColumnType = ColumnType.DATETIME, IsNullable = true });
            }
            var version = new Table { Name = "dbe_version", PrimaryKeys = { "version" } };
            version.Columns.Add(new Column(version) { Name = "version", ColumnType = ColumnType.TEXT, Length = 255 });
            var database = new Database();
            database.Tables.Add(item);
            database.Tables.Add(version);
            return database;
        }

        [Fact]
        public void TheDiffOfTwoModuleVersionsUpgradesTheDatabase()
        {
            NewDatabase("Diff", typeof(DbEngineTestDataLayerV10)).UpdateAll(true);

            var diff = new DiffGeneratorGeneric().GetDiff(ModuleModel(false), ModuleModel(true));
            var changed = diff.ChangedTables.Single();
            Assert.Equal("dbe_item", changed.Target.Name);
            Assert.Equal("created", changed.ChangedColumns.Single().Target.Name);
            // The exporter also writes the version value 1.1 into dbe_version.version, which is
            // why the manager sees nothing to update afterwards.
            var exporter = new ExporterMssql { VersionTable = "dbe_version", VersionColumn = "version", VersionValue = "1.1" };
            Execute("Diff", exporter.ExportChangeSql(diff));

            var dm = new DatabaseManager(ConnectionString("Diff"), DatabaseType.MSSQL);
            dm.Add(typeof(DbEngineTestDataLayer));
            Assert.Empty(dm.GetModulesNeedingUpdate());
            using (var dl = new DbEngineTestDataLayer(ConnectionString("Diff")))
            {
                // An item added after the change has a created value, so the column added by the
                // diff is in use.
                Assert.NotNull(dl.GetItem(dl.AddItem("dated")).created);
            }
            dm.DropDatabase();
        }
    }
}
