using System;
using System.Text;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// Collects log lines in memory, e.g. the log of one message that is stored with it.
    /// </summary>
    public class LogOutputStringBuilder : LogOutput
    {
        private readonly StringBuilder _sb = new StringBuilder();

        public LogOutputStringBuilder(LogLevel logLevel)
            : base(logLevel)
        {
        }

        public string Output
        {
            get
            {
                lock (_sb)
                {
                    return _sb.ToString();
                }
            }
        }

        protected override void Log(LogLevel logLevel, string message, Exception exception)
        {
            lock (_sb)
            {
                _sb.Append(FormatLine(logLevel, message, exception));
            }
        }

        /// <summary>
        /// A logger that writes to a new string builder output of the given level and to the default
        /// outputs, and the text collected so far.
        /// </summary>
        public static Wrapper GetInstanceWrapper(LogLevel logLevel)
        {
            return new Wrapper(new LogOutputStringBuilder(logLevel));
        }

        public class Wrapper
        {
            private readonly LogOutputStringBuilder _output;
            private readonly ILog _log;

            internal Wrapper(LogOutputStringBuilder output)
            {
                _output = output;
                _log = new CommonTools_v1.Log.Logger(output);
            }

            public ILog Log
            {
                get { return _log; }
            }

            public string Output
            {
                get { return _output.Output; }
            }
        }
    }
}
