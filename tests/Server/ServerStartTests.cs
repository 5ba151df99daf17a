/*
 * Integration tests that start the built server as a daemon with mono-service from a temporary
 * copy of its build output. The server is pointed at a SQL Server database named for this checkout
 * and judged only by its console log, its database rows and whether its two ports accept
 * connections. CopyProgram, Config and StartService prepare and launch a run, and WaitFor polls
 * each expectation up to a deadline. Stop, or a test's finally block, kills the process, deletes
 * the copy and drops the database. The LinkServer collection keeps these tests from running in
 * parallel with others that share the Database name and the Port pair.
 */
using System;
using System.Data.Common;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.ServiceModel;
using System.Threading;
using Galbemex.Common.NHNAdrReg.AdressRegisterIntegration.Entities;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Webservice;
using Galbemex.Unique.Common.Modules.WindowsService_v1.WindowsServiceBLClasses;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.DataAccessLayer;
using Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;
using Galbemex.Unique.Common.Modules.AddressRegistry_v1.HERCom;
using Xunit;

namespace Tests.Server
{
    /// <summary>
    /// The Link server as the README starts it: ULService.exe under mono-service, from a folder of its
    /// own with its galbemex_samhandling_link.config, on a database of its own on the SQL Server
    /// stand-in. What it does is read from its logs/console.log and from the database.
    /// </summary>
    [Collection("LinkServer")]
    public class ServerStartTests
    {
        // Of this checkout, so that test runs of other checkouts on the machine do not meet it.
        private static readonly string Database = "ServerStart_Test" + (AppDomain.CurrentDomain.BaseDirectory.GetHashCode() & 0xffff);
        /// <summary>
        /// Uses Windows authentication on the local default instance; the mask above keeps the name
        /// between ServerStart_Test0 and ServerStart_Test65535.
        /// </summary>
        private static readonly string ConnectionString = "Data Source=.;Integrated Security=True;Initial Catalog=" + Database;

        /// <summary>
        /// Four levels up from the test binaries, then the service project's Debug net48 output;
        /// CopyProgram copies from here.
        /// </summary>
        private static readonly string ProgramFolder = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory,
            "..", "..", "..", "..", "ULService", "bin", "Debug", "net48"));

        // The web service listener's port, and the address register listener's on the next one.
        private static readonly int Port = 24000 + 2 * (AppDomain.CurrentDomain.BaseDirectory.GetHashCode() & 0x7ff);

        /// <summary>
        /// Builds the server config XML: SQL Server on the local instance with Windows
        /// authentication, the web service on Port, the address register on Port + 1, and the
        /// scheduler polling every pollTimeSeconds. Port is 24000 plus twice the hash masked to
        /// 0..2047, so it is even and lies between 24000 and 28094, and Port + 1 can never equal
        /// another checkout's Port.
        /// </summary>
        internal static string Config(string database, int pollTimeSeconds = 1)
        {
            return "<?xml version=\"1.0\" encoding=\"utf-8\"?><ULServerConfig><ULDBConnection><Provider>MSSQL</Provider>"
                + "<UseConnectionString>false</UseConnectionString><Server>.</Server><Database>" + database + "</Database>"
                + "<UseWindowsAuthentication>true</UseWindowsAuthentication></ULDBConnection>"
                + "<WSServerConfig><Port>" + Port + "</Port><StartWSServer>true</StartWSServer></WSServerConfig>"
                + "<SchedulerConfig><PollTimeSeconds>" + pollTimeSeconds + "</PollTimeSeconds></SchedulerConfig>"
                + "<AddRegServerConfig><Port>" + (Port + 1) + "</Port></AddRegServerConfig></ULServerConfig>";
        }

        /// <summary>
        /// True only if a TCP connect to localhost succeeds; a refused connection throws
        /// SocketException and counts as not listening.
        /// </summary>
        private static bool Listening(int port)
        {
            try
            {
                using (new System.Net.Sockets.TcpClient("localhost", port))
                    return true;
            }
            catch (System.Net.Sockets.SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs one SQL statement through the provider factory and returns the first column of the
        /// first row, or null when there is no row; the connection is disposed on return.
        /// </summary>
        private static object Scalar(string connectionString, string sql)
        {
            using (var connection = DbProviderFactories.GetFactory(DbProviderInvariantNames.MSSQL).CreateConnection())
            {
                connection.ConnectionString = connectionString;
                connection.Open();
                var command = connection.CreateCommand();
                command.CommandText = sql;
                return command.ExecuteScalar();
            }
        }

        /// <summary>A copy of the program in a new folder, with the given config file (none when null).</summary>
        internal static string CopyProgram(string config)
        {
            var folder = Path.Combine(Path.GetTempPath(), "ServerStart_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // Only top-level files are copied; subfolders of the build output are left behind.
            foreach (var file in Directory.GetFiles(ProgramFolder))
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            var configFile = Path.Combine(folder, "galbemex_samhandling_link.config");
            // The build output's own config is removed first, so an empty string leaves an
            // existing but empty file; File.Delete does nothing when the file is missing.
            File.Delete(configFile);
            if (config != null)
                File.WriteAllText(configFile, config);
            return folder;
        }

        internal static string ConsoleLog(string folder)
        {
            // Returns an empty string until the service has created its log.
            var path = Path.Combine(folder, "logs", "console.log");
            if (!File.Exists(path))
                return "";
            // FileShare.ReadWrite lets the log be read while the running service still has it open
            // for writing.
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var reader = new StreamReader(stream))
                return reader.ReadToEnd();
        }

        // A line of the log, as LogOutputLog4Net's default configuration writes it.
        private const string LogLine = @"(?m)^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d \[[^\]]+\] +";

        /// <summary>
        /// Checks the condition at once and then every 250 ms, returning false at the first failed
        /// check after the deadline: with 10 seconds that is about 40 checks.
        /// </summary>
        internal static bool WaitFor(Func<bool> condition, int seconds)
        {
            var until = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > until)
                    return false;
                Thread.Sleep(250);
            }
            return true;
        }

        /// <summary>Starts the program as a service; returns its process id, or 0 when it ended at once.</summary>
        internal static int StartService(string folder)
        {
            var lockFile = Path.Combine(folder, "ULService.lock");
            // mono-service launches the daemon and exits; -l names the lock file that receives the
            // daemon's pid, and -d makes the copied folder its working directory.
            Process.Start(new ProcessStartInfo("mono-service", "-l:" + lockFile + " -d:" + folder + " ULService.exe") { UseShellExecute = false }).WaitForExit();
            // The pid can appear after the launcher has exited, so this waits up to 30 s for it or
            // for the start failure text in the log, then reads the lock file once more.
            WaitFor(() => ReadPid(lockFile) != 0 || ConsoleLog(folder).Contains("Exception while starting"), 30);
            return ReadPid(lockFile);
        }

        private static int ReadPid(string lockFile)
        {
            try
            {
                int pid;
                // A missing lock file throws an IOException subtype, and empty or partial content
                // fails TryParse; both give 0.
                return int.TryParse(File.ReadAllText(lockFile).Trim(), out pid) ? pid : 0;
            }
            catch (IOException)
            {
                return 0;
            }
        }

        private static bool Alive(int pid)
        {
            try
            {
                // GetProcessById throws ArgumentException when no process has that id, which
                // counts as not alive.
                return !Process.GetProcessById(pid).HasExited;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        [Fact]
        public void AStartUpgradesTheDatabaseSchedulesTheBuiltInJobsRunsThemReloadsOnTheCounterAndStopsWithItsListeners()
        {
            var dm = new DatabaseManager(ConnectionString, DatabaseType.MSSQL);
            // Dropping and creating gives an empty database, which the start has to bring to the
            // schema version asserted below.
            dm.DropDatabase();
            // Without Initial Catalog the connection opens the login's default database, from
            // which the test database can be created.
            Scalar("Data Source=.;Integrated Security=True", "CREATE DATABASE [" + Database + "]");
            var folder = CopyProgram(Config(Database));
            var pid = StartService(folder);
            try
            {
                // 0 means the daemon ended before writing its pid; the finally block still deletes
                // the folder and drops the database.
                Assert.NotEqual(0, pid);
                Assert.True(WaitFor(() => ConsoleLog(folder).Contains("Galbemex Samhandling Link Server started."), 60), ConsoleLog(folder));
                // The scheduler's AppDomain logs through the program's outputs, in the form of its own lines.
                Assert.Matches(LogLine + "INFO - Started Scheduler\r?$", ConsoleLog(folder));
                // (?m) makes ^ and $ match at each line, and \r? allows CRLF line ends because $
                // matches only before \n.
                Assert.Matches(LogLine + "INFO - Galbemex Samhandling Link Server started\\.\r?$", ConsoleLog(folder));
                Assert.Equal("1.0.68", dm.QueryVersionString(""));
                Assert.True(Convert.ToInt32(Scalar(ConnectionString, "SELECT COUNT(*) FROM [dbo].[log_service_startup]")) > 0);
                // No serial key in the database: no licensed feature, so the single-threaded scheduler.
                Assert.Equal(1, Convert.ToInt32(Scalar(ConnectionString, "SELECT [max_threads] FROM [dbo].[service_info]")));
                // One entry for each built-in job: mail and SMS notification, message processing, ebXML
                // resend, SMSLink receipts, address register, cleanup, certificate switch, partner update.
                Assert.Equal(9, Convert.ToInt32(Scalar(ConnectionString, "SELECT COUNT(DISTINCT [task_type]) FROM [dbo].[schedule]")));
                // With PollTimeSeconds 1 the scheduler ticks soon, and a last_run value on any
                // schedule row shows that a job ran.
                Assert.True(WaitFor(() => Convert.ToInt32(Scalar(ConnectionString, "SELECT COUNT(*) FROM [dbo].[schedule] WHERE [last_run] IS NOT NULL")) > 0, 30));
                Assert.True(Listening(Port) && Listening(Port + 1));

                using (var backend = new BusinessLayer(ConnectionString))
                {
                    // A postbox and its routing tree go into the configuration the server's AppDomain is given.
                    backend.storePostbox(new ULpostbox { Name = "reloaded", Adapter = new ULadapter { ProtocolType = enumProtocolType.Hdd, AdapterHdd = new ULadapterHdd { Directory = Path.Combine(folder, "postbox") } }, ScheduleEntry = new ScheduleEntry() });
                    // The reload flag is set only after the postbox is stored, so the reload
                    // includes it.
                    backend.setServerReload();
                }
                Assert.True(WaitFor(() => ConsoleLog(folder).Contains("Reloading the configuration"), 30), ConsoleLog(folder));
                // Splitting on the started text gives three parts once it has appeared twice: the
                // first start and the one after the reload.
                Assert.True(WaitFor(() => ConsoleLog(folder).Split(new[] { "Server started." }, StringSplitOptions.None).Length == 3, 30), ConsoleLog(folder));

                // kill without a signal sends SIGTERM; once the process is gone, pid is set to 0
                // so the finally block sends no SIGKILL.
                Process.Start("kill", pid.ToString()).WaitForExit();
                Assert.True(WaitFor(() => !Alive(pid), 30));
                pid = 0;
                Assert.Contains("Galbemex Samhandling Link Server stopped.", ConsoleLog(folder));
                Assert.False(Listening(Port) || Listening(Port + 1));
            }
            finally
            {
                // Only a process still believed running gets kill -9; the folder and database are
                // removed in every case.
                if (pid != 0)
                    Process.Start("kill", "-9 " + pid).WaitForExit();
                Directory.Delete(folder, true);
                dm.DropDatabase();
            }
        }

        /// <summary>The program started as a service on a new, empty database of this checkout.</summary>
        private static string StartOnNewDatabase(string config, out int pid)
        {
            // pid comes back as 0 when the start failed; the caller still has to call Stop to
            // remove the folder and the database.
            new DatabaseManager(ConnectionString, DatabaseType.MSSQL).DropDatabase();
            Scalar("Data Source=.;Integrated Security=True", "CREATE DATABASE [" + Database + "]");
            var folder = CopyProgram(config);
            pid = StartService(folder);
            return folder;
        }

        private static void Stop(int pid, string folder)
        {
            // A pid of 0 skips the kill; otherwise SIGTERM gets 30 s before SIGKILL follows.
            if (pid != 0)
            {
                Process.Start("kill", pid.ToString()).WaitForExit();
                if (!WaitFor(() => !Alive(pid), 30))
                    Process.Start("kill", "-9 " + pid).WaitForExit();
            }
            Directory.Delete(folder, true);
            new DatabaseManager(ConnectionString, DatabaseType.MSSQL).DropDatabase();
        }

        private static ULadapter Hdd(string directory)
        {
            // Creates the directory when needed and stores its full path in an Hdd adapter.
            return new ULadapter { ProtocolType = enumProtocolType.Hdd, AdapterHdd = new ULadapterHdd { Directory = Directory.CreateDirectory(directory).FullName } };
        }

        [Fact]
        public void AConfigurationStoredAndReloadedBeforeTheSchedulersFirstTickIsLoadedAndItsMessagesProcessed()
        {
            int pid;
            // The scheduler's first tick comes ten seconds after it started.
            var folder = StartOnNewDatabase(Config(Database, 10), out pid);
            try
            {
                Assert.True(WaitFor(() => ConsoleLog(folder).Contains("Galbemex Samhandling Link Server started."), 60), ConsoleLog(folder));
                var postbox = Hdd(Path.Combine(folder, "postbox"));
                var epjOut = Hdd(Path.Combine(folder, "epj-out"));
                using (var backend = new BusinessLayer(ConnectionString))
                {
                    var org = new ULorg { Name = "earlyorg", EmailAddress = "earlyorg@org.test" };
                    org.OrgId = backend.storeOrg(org);
                    backend.storeIntegration(new ULintegration { Name = "early-epj", OrgId = org.OrgId, InSetting = Hdd(Path.Combine(folder, "epj-in")), OutSetting = epjOut, ScheduleEntry = new ScheduleEntry { Interval = 60 }, Routing = new ULroutingDirectLink { DefaultNode = new ULroutingNodeDefault() } });
                    var partner = new ULpartner { Name = "earlypartner", EmailAddress = "earlypartner@partner.test" };
                    // A plain agreement links the partner to the organisation; the mail below goes
                    // from the partner's address to the organisation's.
                    partner.PartnerAgreements.Add(new ULPartnerAgreementPlain { OrgId = org.OrgId });
                    backend.storePartner(partner);
                    backend.storePostbox(new ULpostbox { Name = "earlybox", Adapter = postbox, ScheduleEntry = new ScheduleEntry { Interval = 60 } });
                    // All four objects are stored before the reload flag is set, so the reload can
                    // take them in before the first tick.
                    backend.setServerReload();
                }
                // A MIME mail with an XML body, dropped into the postbox only after the
                // configuration is stored.
                File.WriteAllText(Path.Combine(postbox.AdapterHdd.Directory, "m1.eml"), "From: earlypartner@partner.test\r\nTo: earlyorg@org.test\r\nSubject: Test\r\n"
                    + "MIME-Version: 1.0\r\nContent-Type: text/xml; charset=utf-8\r\n\r\n<Melding>hei</Melding>\r\n");

                // Allows up to 120 s for the processed message to reach epj-out as an XML file; on
                // failure the console log is shown.
                Assert.True(WaitFor(() => Directory.GetFiles(epjOut.AdapterHdd.Directory, "*.xml").Length > 0, 120), ConsoleLog(folder));
                // Single also checks that exactly one file was written.
                Assert.Contains("<Melding>hei</Melding>", File.ReadAllText(Directory.GetFiles(epjOut.AdapterHdd.Directory, "*.xml").Single()));
            }
            finally
            {
                Stop(pid, folder);
            }
        }

        [Fact]
        public void IAddRegServiceOnBothPortsSearchesTheHerRegisterTheDatabaseNamesFromTheNextReloadOn()
        {
            var register = new NhnAddressRegister.NhnAddressRegisterService();
            // The local register holds one organisation, HerId 1001, whose name the search below
            // matches.
            register.Parties.Add(new CommunicationParty { HerId = 1001, Type = CommunicationPartyType.Organization, Name = "Fjordby legekontor" });
            // Binding to port 0 lets the system choose a free port; the listener is stopped so the
            // register can open on that port.
            var free = new System.Net.Sockets.TcpListener(IPAddress.Loopback, 0);
            free.Start();
            var registerAddress = new Uri("http://localhost:" + ((IPEndPoint)free.LocalEndpoint).Port + "/nhn/");
            free.Stop();
            var registerHost = register.Open(registerAddress);
            int pid;
            var folder = StartOnNewDatabase(Config(Database), out pid);
            try
            {
                Assert.True(WaitFor(() => ConsoleLog(folder).Contains("Galbemex Samhandling Link Server started."), 60), ConsoleLog(folder));
                using (var backend = new BusinessLayer(ConnectionString))
                {
                    // An administrator whose MD5Crypt password the web service port checks through
                    // Basic authentication.
                    backend.StoreUser(new User { Username = "admin", Password = MD5Crypt.crypt("secret"), Firstname = "Kari", Lastname = "Admin", IsAdministrator = true });
                    // The register URL and the user are stored before the reload, so the server
                    // uses them from then on.
                    backend.SetHerRegistryUrl(registerAddress.ToString());
                    backend.setServerReload();
                }
                // Three parts mean the server has started a second time, after the reload.
                Assert.True(WaitFor(() => ConsoleLog(folder).Split(new[] { "Server started." }, StringSplitOptions.None).Length == 3, 30), ConsoleLog(folder));

                // The web service's port asks for a user of the database; the address register's for none.
                foreach (var port in new[] { Port, Port + 1 })
                {
                    // TransportCredentialOnly sends the Basic credentials over plain HTTP to the
                    // web service port; with None on Port + 1, the credential type set below has
                    // no effect.
                    var binding = new BasicHttpBinding(port == Port ? BasicHttpSecurityMode.TransportCredentialOnly : BasicHttpSecurityMode.None);
                    binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Basic;
                    var factory = new ChannelFactory<IAddRegService>(binding, new EndpointAddress(string.Format("http://{0}:{1}/", Dns.GetHostName(), port)));
                    factory.Credentials.UserName.UserName = "admin";
                    factory.Credentials.UserName.Password = "secret";
                    // Searches for the text fjordby; on both ports the single organisation
                    // returned must be HerId 1001.
                    var parties = factory.CreateChannel().GetCommunicationPartiesWrapper("fjordby", false, true);
                    Assert.Equal("1001", parties.OrganizationResult.Single().HerID);
                    factory.Abort();
                }
            }
            finally
            {
                Stop(pid, folder);
                registerHost.Close();
            }
        }

        [Theory]
        [InlineData(null, "Config file for Galbemex Samhandling Link Server not found")]
        [InlineData("", "Config file for Galbemex Samhandling Link Server is empty")]
        [InlineData("ServerStart_Missing", "Database does not exist, please verify that the database exists")]
        public void AStartEndsWithTheMessageOfWhatIsMissing(string database, string message)
        {
            // null gives no config file, an empty string an empty one, and any other value a full
            // config for a database that does not exist.
            var folder = CopyProgram(database == null ? null : database == "" ? "" : Config(database));
            try
            {
                var pid = StartService(folder);
                // In the first 400000 ms after the machine's boot the service retries an unreachable
                // database every 30 s (ULService.OnStart) before it gives up: the start ends that much later.
                var uptime = Environment.TickCount;
                // The wait is 30 s, plus the rest of the retry window and 30 s more while uptime
                // is between 0 and 400000 ms: at 100000 ms uptime that is 30 + 300 + 30 = 360 s.
                // Environment.TickCount turns negative after about 24.9 days, and the > 0 check
                // then keeps the wait at 30 s.
                Assert.True(WaitFor(() => pid == 0 || !Alive(pid), 30 + (uptime > 0 && uptime < 400000 ? (400000 - uptime) / 1000 + 30 : 0)));
                Assert.Contains(message, ConsoleLog(folder));
            }
            finally
            {
                // No database is created in this test, so only the folder is removed.
                Directory.Delete(folder, true);
            }
        }
    }
}
