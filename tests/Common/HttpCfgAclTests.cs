/*
 * Runs the HttpCfgAcl console tool as a child process and drives it with keystrokes. Each answer
 * is sent only after the prompt text it belongs to has appeared in the output. A background thread
 * copies the tool's output, one character at a time, into a shared StringBuilder, and Send polls
 * that buffer. Both sides lock the buffer. The test ends by checking the httpcfg line the tool
 * prints for the chosen account.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

namespace Tests.Common
{
    public class HttpCfgAclTests
    {
        [Fact]
        public void WellKnownSidGivesSddlAndHttpcfgLineInATerminal()
        {
            // The tool reads single keys, so it runs in a pseudo terminal (script), with a display
            // (xvfb-run) for the clipboard, as the README starts it.
            string exe = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "HttpCfgAcl.exe");
            // The script command sends its typescript to /dev/null, so nothing is written to disk.
            // The quotes around the path keep it a single argument.
            var start = new ProcessStartInfo("script", "-qec \"xvfb-run -a mono '" + exe + "'\" /dev/null")
            {
                UseShellExecute = false,
                RedirectStandardInput = true,
                RedirectStandardOutput = true
            };
            var output = new StringBuilder();
            using (var process = Process.Start(start))
            {
                // The output is read one character at a time, so a prompt that does not end in a
                // newline still reaches the buffer.
                var reader = new Thread(() =>
                {
                    int c;
                    try
                    {
                        while ((c = process.StandardOutput.Read()) >= 0)
                        {
                            lock (output) output.Append((char) c);
                        }
                    }
                    catch (Exception)
                    {
                        // The process was disposed under the reader; an exception here would end the test process.
                    }
                });
                reader.Start();

                Send(process, output, "press enter to generate Acl", "s");
                Send(process, output, "Choose SID", "1\r");
                Send(process, output, "accounts:\r\nWorldSid", "\r");
                // Each wait is bounded to 60 s for the process and 10 s for the reader thread, so
                // a stuck tool fails the test instead of hanging it.
                Assert.True(process.WaitForExit(60000));
                reader.Join(10000);
            }
            Assert.Contains("httpcfg set urlacl /u http://foo /a D:(A;;GX;;;WD)", output.ToString());
        }

        private static void Send(Process process, StringBuilder output, string waitFor, string keys)
        {
            // Each prompt gets its own 60-second deadline. The assertion message names the text
            // that never appeared.
            var until = DateTime.Now.AddSeconds(60);
            while (true)
            {
                lock (output)
                {
                    // The buffer is read under the same lock the reader thread uses when it
                    // appends.
                    if (output.ToString().Contains(waitFor)) break;
                }
                Assert.True(DateTime.Now < until, "Waited for: " + waitFor);
                Thread.Sleep(100);
            }
            Thread.Sleep(300);
            process.StandardInput.Write(keys);
            process.StandardInput.Flush();
        }
    }
}
