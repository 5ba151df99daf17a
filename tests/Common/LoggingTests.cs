/*
 * Tests how log entries reach their outputs: through the log4net output to the console, and
 * through a per-message string-builder log that also feeds the process-wide default outputs. Each
 * output keeps its own minimum level, so one entry can appear in one output and not in another.
 */
using System;
using System.IO;
using Galbemex.Unique.Common.Libraries.Tools.CommonLog4net;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Xunit;

namespace Tests.Common
{
    public class LoggingTests
    {
        [Fact]
        public void LogManagerHandsEntriesToLog4Net()
        {
            var console = Console.Out;
            var captured = new StringWriter();
            var synchronizedCaptured = TextWriter.Synchronized(captured);
            // Console.Out is replaced before log4net is configured, so what it prints lands in
            // captured; the finally puts the real console back even if logging throws.
            Console.SetOut(synchronizedCaptured);
            try
            {
                LogOutputLog4Net.DefaultConfiguration();
                LogManager.AddDefaultOutput(new LogOutputLog4Net());
                Log.Warn("log4net warning line", new InvalidOperationException("inner problem"));
            }
            finally
            {
                Console.SetOut(console);
            }
            string text;
            // Other tests write to the console at the same time; read under the writer's lock.
            lock (synchronizedCaptured)
            {
                text = captured.ToString();
            }
            Assert.Contains(" WARN - log4net warning line", text);
            Assert.Contains("inner problem", text);
        }

        [Fact]
        public void PerMessageLogKeepsItsLevelAndAlsoReachesTheDefaultOutputs()
        {
            var seen = new System.Text.StringBuilder();
            var errorsOnly = new LogOutputEvent(LogLevel.Error);
            errorsOnly.LogAdded += (sender, text) => seen.Append(text);
            LogManager.AddDefaultOutput(errorsOnly);

            // The wrapper's own level is Info, so the Debug entry is dropped from wrapper.Output.
            // The Error entry also reaches the errorsOnly default output, while the Info entry
            // stays out of it.
            var wrapper = LogOutputStringBuilder.GetInstanceWrapper(LogLevel.Info);
            wrapper.Log.Debug("debug line");
            wrapper.Log.Info("info line", null);
            wrapper.Log.Error("error line", new InvalidOperationException("boom"));

            Assert.DoesNotContain("debug line", wrapper.Output);
            Assert.Contains(" INFO - info line", wrapper.Output);
            Assert.Contains("ERROR - error line", wrapper.Output);
            Assert.Contains("boom", wrapper.Output);
            Assert.DoesNotContain("info line", seen.ToString());
            Assert.Contains("error line", seen.ToString());
        }
    }
}
