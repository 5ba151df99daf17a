using System;
using System.IO;
using Galbemex.Samhandling.Link;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Tools;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.BusinessLayer;
using Microsoft.Win32;
using Xunit;

namespace Tests.DbEngine
{
    /// <summary>
    /// The database manager (DBManager) keeps the server's database connection in the server's config file beside it. It runs
    /// only where the server's install record is in the registry, which the test writes as the installer does.
    /// </summary>
    public class DBManagerTests
    {
        [Fact]
        public void TheDatabaseManagerStoresAConnectionItCreatesInTheServersConfig()
        {
            string record = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + RegistryHelper.GetProductCode(new Guid("50FE0DBF-9CA7-409B-A0CB-938894C0ABF8"));
            bool installed = ULRegistryHelper.IsUniqueLinkInstalled();
            string path = ULRegistryHelper.GetServerConfigFilePath();
            string sample = File.Exists(path) ? File.ReadAllText(path) : null;
            using (var key = Registry.LocalMachine.CreateSubKey(record))
                key.SetValue("DisplayVersion", "1.0.68");
            try
            {
                var config = new ULServerConfig();
                config.WSServerConfig.Port = 8123;
                ConfigHandler.WriteToFile(path, config);
                var tool = new DBToolConfig();
                tool.LoadDBConnection();
                // "Add connection..." hands on the new DBConfig its dialog filled.
                tool.StoreDBConnection(new DBConfig { Server = "db.example", Database = "GalbemexLink", Username = "link", Password = "hemmelig" });

                var stored = new DBToolConfig().LoadDBConnection();
                Assert.Equal(new[] { "db.example", "GalbemexLink", "link", "hemmelig" }, new[] { stored.Server, stored.Database, stored.Username, stored.Password });
                Assert.Equal(8123, ULConfigHandler.ReadServerConfig(path).WSServerConfig.Port);

                // Stored before any config was loaded, it goes into a new one.
                new DBToolConfig().StoreDBConnection(new DBConfig { Server = "db2.example", Database = "GalbemexLink", UseWindowsAuthentication = true });
                Assert.Equal("db2.example", new DBToolConfig().LoadDBConnection().Server);

                // A config that cannot be read is left as it is, not written over with defaults.
                string broken = File.ReadAllText(path).Replace("</ULServerConfig>", "");
                File.WriteAllText(path, broken);
                new DBToolConfig().LoadDBConnection();
                Assert.Equal(broken, File.ReadAllText(path));
            }
            finally
            {
                if (sample != null)
                    File.WriteAllText(path, sample);
                else
                    File.Delete(path);
                if (!installed)
                    Registry.LocalMachine.DeleteSubKeyTree(record);
            }
        }
    }
}
