/*
 * Checks each transport's TestConnection against a live local service and then against a failing
 * case. Every test first calls it with settings that match the running service, where any
 * exception fails the test, then changes one setting, mostly the port to ClosedPort, and expects a
 * throw. The two SMS tests start their own gateway host on a port of this checkout from
 * EdgesDatabase.Port and dispose it before the closed-port check.
 */
using System;
using System.IO;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Samhandling.Link.LinkBusiness.Tools;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.Exceptions;
using Starksoft.Net.Ftp;
using Xunit;

namespace Tests.LinkBusiness.Edges
{
    /// <summary>
    /// The transports' TestConnection, as the admin GUI runs it, against the mail and FTP servers that
    /// stubs/start-services.sh starts on this machine, and against a closed port.
    /// </summary>
    public class TransportTests
    {
        private const string Host = "localhost";
        /// <summary>
        /// Port 1 is expected to have no listener, so a connection there is refused.
        /// </summary>
        private const int ClosedPort = 1;

        [Fact]
        public void FtpTestConnectionLogsInAndFailsOnAClosedPort()
        {
            // Security None keeps the login in plain FTP on port 2121.
            var settings = new ULadapterFtp { Server = Host, Port = 2121, Username = "link", Password = "link", Security = FtpSecurityProtocol.None };
            FtpBase.TestConnection(settings);

            settings.Port = ClosedPort;
            Assert.ThrowsAny<Exception>(() => FtpBase.TestConnection(settings));
        }

        [Fact]
        public void SmtpTestConnectionGreetsAndFailsOnAClosedPort()
        {
            var settings = new ULadapterSmtp { Server = Host, Port = 25 };
            SMTPBase.TestConnection(settings);

            settings.Port = ClosedPort;
            Assert.ThrowsAny<Exception>(() => SMTPBase.TestConnection(settings));
        }

        [Fact]
        public void Pop3TestConnectionLogsInAndFailsOnAClosedPort()
        {
            var settings = new ULadapterPop3 { Server = Host, Port = 110, Username = "link@galbemex.test", Password = "link" };
            POP3Base.TestConnection(settings);

            settings.Port = ClosedPort;
            Assert.ThrowsAny<Exception>(() => POP3Base.TestConnection(settings));
        }

        [Fact]
        public void HddTestConnectionWritesAndReadsBackAndFailsWhereNoDirectoryCanBe()
        {
            string directory = Path.Combine(Path.GetTempPath(), "edges-hdd-" + Guid.NewGuid());
            HDDBase.TestConnection(new ULadapterHdd { Directory = directory });
            // GetFiles would throw if the directory did not exist, so this also requires
            // TestConnection to create the directory and to remove whatever it wrote there.
            Assert.Empty(Directory.GetFiles(directory));

            string file = Path.Combine(directory, "not-a-directory");
            // With a file at this path, no directory can be made there.
            File.WriteAllText(file, "");
            Assert.ThrowsAny<Exception>(() => HDDBase.TestConnection(new ULadapterHdd { Directory = file }));
            // Cleanup runs only when the assertions above pass.
            Directory.Delete(directory, true);
        }

        [Fact]
        public void AirtouchTestConnectionSendsAndFailsOnAClosedPort()
        {
            string address = "http://localhost:" + EdgesDatabase.Port(2) + "/";
            var settings = new ULSMSProviderSettingsAirtouch { PrimaryGateway = address, Username = "link", Password = "link" };
            // The gateway accepts the user name and password given here, which match the settings.
            using (new AirtouchGateway.Gateway(address, "link", "link", null))
            {
                AirtouchBase.TestConnection(settings, "91234567", "Test");
                settings.Password = "wrong";
                // A refused login and an unreachable gateway both surface as TryAgainException
                // here.
                Assert.Throws<TryAgainException>(() => AirtouchBase.TestConnection(settings, "91234567", "Test"));
            }

            settings.PrimaryGateway = "http://localhost:" + ClosedPort + "/";
            Assert.Throws<TryAgainException>(() => AirtouchBase.TestConnection(settings, "91234567", "Test"));
        }

        [Fact]
        public void PSWinComTestConnectionSendsAndFailsOnAWrongPasswordAndAClosedPort()
        {
            string address = "http://localhost:" + EdgesDatabase.Port(3) + "/";
            var settings = new ULSMSProviderSettingsPsWinCom { PrimaryGateway = address, Username = "link", Password = "link", ConnectTimeoutSeconds = 10 };
            using (new PSWinComGateway.Gateway(address, "link", "link", null))
            {
                PSWinComBase.TestConnection(settings, "+47 912 34 567", "Test");
                settings.Password = "wrong";
                // Assert.Throws needs the exact type Exception, so unlike the closed-port case
                // this refusal is not a TryAgainException.
                var refused = Assert.Throws<Exception>(() => PSWinComBase.TestConnection(settings, "91234567", "Test"));
                Assert.Contains("Invalid username or password", refused.Message);
            }

            settings.PrimaryGateway = "http://localhost:" + ClosedPort + "/";
            Assert.Throws<TryAgainException>(() => PSWinComBase.TestConnection(settings, "91234567", "Test"));
        }
    }
}
