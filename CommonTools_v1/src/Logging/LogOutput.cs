using System;
using System.Threading;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// A log sink. Entries below the level given to the constructor are dropped before Log is called;
    /// entries to one output are written one at a time.
    /// </summary>
    public abstract class LogOutput
    {
        private readonly LogLevel _logLevel;
        private readonly object _lock = new object();

        protected LogOutput(LogLevel logLevel)
        {
            _logLevel = logLevel;
        }

        public LogLevel Level
        {
            get { return _logLevel; }
        }

        protected abstract void Log(LogLevel logLevel, string message, Exception exception);

        internal void Write(LogLevel logLevel, string message, Exception exception)
        {
            if (logLevel < _logLevel)
            {
                return;
            }
            lock (_lock)
            {
                Log(logLevel, message, exception);
            }
        }

        /// <summary>
        /// The level as the log line shows it: upper case, at most five characters.
        /// </summary>
        protected static string LogLevelString(LogLevel logLevel)
        {
            switch (logLevel)
            {
                case LogLevel.DEBUG:
                    return "DEBUG";
                case LogLevel.Verbose:
                    return "VERB";
                case LogLevel.Info:
                    return "INFO";
                case LogLevel.Notice:
                    return "NOTE";
                case LogLevel.Warn:
                    return "WARN";
                case LogLevel.Error:
                    return "ERROR";
                case LogLevel.Fatal:
                    return "FATAL";
                default:
                    return "ALL";
            }
        }

        /// <summary>
        /// One log line: local time, thread id, level padded to five characters, the message and the
        /// exception if there is one, ended by a line break.
        /// </summary>
        protected static string FormatLine(LogLevel logLevel, string message, Exception exception)
        {
            var line = string.Format("{0} [{1}] {2,5} - {3}", DateTime.Now.ToString("s").Replace('T', ' '),
                                     Thread.CurrentThread.ManagedThreadId, LogLevelString(logLevel), message);
            if (exception != null)
            {
                line += Environment.NewLine + exception;
            }
            return line + Environment.NewLine;
        }
    }
}
