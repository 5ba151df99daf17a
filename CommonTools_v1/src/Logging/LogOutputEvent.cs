using System;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// Raises LogAdded with each formatted log line, e.g. for a window that shows the log.
    /// </summary>
    public class LogOutputEvent : LogOutput
    {
        public delegate void LogAddedEventHandler(object sender, string text);

        public event LogAddedEventHandler LogAdded;

        public LogOutputEvent(LogLevel logLevel)
            : base(logLevel)
        {
        }

        protected override void Log(LogLevel logLevel, string message, Exception exception)
        {
            var handler = LogAdded;
            if (handler != null)
            {
                handler(this, FormatLine(logLevel, message, exception));
            }
        }
    }
}
