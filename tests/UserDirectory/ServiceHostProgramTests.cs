/*
 * Starts each service host program under mono on a free loopback port and waits until its console
 * says it answers. It then polls a host-specific check against the address, sends Enter and
 * returns everything the host printed. The tests match that text against the log line pattern, so
 * they show the hosts' logging reaches standard output. ModuleDatabase.Create runs first, so the
 * database and registry value the hosts read already exist.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.ServiceModel;
using System.Text;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.ServiceCommon;
using Galbemex.Unique.Common.Modules.UserDirectory_v1.ServiceLayer.UserDirectoryService;
using Tests.Server;
using Xunit;

namespace Tests.UserDirectory
{
    /// <summary>
    /// The ServiceHost programs of the user directory (UserDirectory_v1) and SMS (SMS_v1) services, started as the
    /// README starts them, on this checkout's database and registry: their log reaches their console.
    /// </summary>
    public class ServiceHostProgramTests
    {
        // A log line as LogOutputLog4Net's default configuration writes it.
        private const string LogLine = @"(?m)^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d \[[^\]]+\] +";

        /// <summary>Runs the program on a free loopback port until Enter; returns its standard output.</summary>
        private static string Run(string program, string path, string arguments, Func<string, bool> check)
        {
            // Must come before Process.Start, because the host reads the database name from the
            // registry value Create writes.
            ModuleDatabase.Create();
            // Port 0 lets the OS choose a free port, and the listener is stopped at once so the
            // host program can bind that port itself.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var address = "http://localhost:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/" + path;
            listener.Stop();
            var output = new StringBuilder();
            // The program path is taken relative to four directories above the test binaries'
            // directory.
            var exe = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", program));
            // The address is the first argument, and arguments is appended as given, so it has to
            // start with a space, as " 1" does.
            using (var process = Process.Start(new ProcessStartInfo("mono", "\"" + exe + "\" " + address + arguments) { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true }))
            {
                // Output lines arrive on another thread, so appends and reads both lock the
                // builder.
                process.OutputDataReceived += (sender, e) => { lock (output) output.AppendLine(e.Data); };
                process.BeginOutputReadLine();
                Func<string> text = () => { lock (output) return output.ToString(); };
                try
                {
                    // The text printed so far is the assertion message, so a host that fails to
                    // start shows why.
                    Assert.True(ServerStartTests.WaitFor(() => text().Contains(" answers on "), 60), text());
                    // The check is polled rather than called once, so the service may still be
                    // coming up when it is first tried.
                    Assert.True(ServerStartTests.WaitFor(() => check(address), 30), text());
                    // The empty line is the Enter the host waits for before it stops.
                    process.StandardInput.WriteLine();
                    Assert.True(process.WaitForExit(30000), text());
                }
                finally
                {
                    // A failed assertion would otherwise leave the host running and holding its
                    // port.
                    if (!process.HasExited)
                        process.Kill();
                }
                return text();
            }
        }

        [Fact]
        public void TheUserDirectoryHostLogsTheErrorsOfItsServiceCalls()
        {
            // The call carries no session token, so the service is expected to fault.
            // Assert.Throws returns the caught fault, which makes the check true.
            var output = Run("UserDirectory_v1/UserDirectoryServiceHost/bin/Debug/net48/UserDirectoryServiceHost.exe", "UserDirectoryService.svc", "",
                address => Assert.Throws<FaultException<FaultDetail>>(() => ModuleDatabase.Call<IUserDirectoryService, object>(address, null, c => c.GetSessionUser())) != null);
            Assert.Matches(LogLine + @"ERROR - Error in service call\.", output);
            // The exception's name in the output shows the logged error came from the unknown
            // session.
            Assert.Contains("UnknownSessionException", output);
        }

        [Fact]
        public void TheSmsHostLogsItsScheduler()
        {
            // The check always passes, because this test needs only the scheduler's startup line
            // in the output after exit.
            var output = Run("SMS_v1/SMSServiceHost/bin/Debug/net48/SMSServiceHost.exe", "SMSService.svc", " 1", address => true);
            Assert.Matches(LogLine + "INFO - Started Scheduler", output);
        }
    }
}
