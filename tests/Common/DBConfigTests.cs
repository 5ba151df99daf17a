/*
 * Tests DBConfig: the connection string it builds must pass the connection tester and open a local
 * SQL Server. The config must also survive a ConfigHandler stream round trip, and its preview form
 * must hide the password.
 */
using System.IO;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Xunit;

namespace Tests.Common
{
    public class DBConfigTests
    {
        [Fact]
        public void SettingsGiveAConnectionStringThatOpensTheDatabase()
        {
            // As the address registry's settings start: SQL Server under one of its other names.
            var config = new DBConfig { Provider = DatabaseType.SqlServerNotMars, Server = ".", Database = "postgres", UseWindowsAuthentication = true };
            DBConnectionTester.TestConnection(config.CreateConnectionString(), config.Provider.ToString());
            using (var connection = config.CreateConnection())
            {
                connection.Open();
            }

            var stream = new MemoryStream();
            ConfigHandler.WriteToStream(stream, config);
            // SqlServerNotMars is written but MSSQL is read back, so the provider name is
            // normalized between save and load.
            Assert.Equal(DatabaseType.MSSQL, ConfigHandler.ReadFromStream<DBConfig>(stream).Provider);
        }

        [Fact]
        public void PreviewHidesThePassword()
        {
            var config = new DBConfig { Server = "db", Database = "link", Username = "sa", Password = "hemmelig" };
            Assert.Contains("hemmelig", config.CreateConnectionString());
            Assert.DoesNotContain("hemmelig", config.PreviewConnectionString());

            // With UseConnectionString set, the preview works from the literal string and must
            // still hide its password.
            config.UseConnectionString = true;
            config.ConnectionString = "Data Source=db;User ID=sa;Password=hemmelig";
            Assert.DoesNotContain("hemmelig", config.PreviewConnectionString());
        }
    }
}
