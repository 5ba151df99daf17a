/*
 * Sends log calls to the process-wide outputs held by LogManager. The static methods and Instance
 * share one Logger that has no output of its own, so their entries go only to those default
 * outputs. Logger is also used for loggers with one extra output, such as the one
 * LogOutputStringBuilder.GetInstanceWrapper builds; these write each entry to that output first
 * and then to the defaults. Each output drops entries below its own level.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// Static entry to the default log outputs of LogManager.
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// Built once with no own output; every static method below and every user of Instance
        /// share this one logger.
        /// </summary>
        private static readonly ILog _instance = new Logger(null);

        /// <summary>
        /// The default outputs as an ILog, for code that takes a logger.
        /// </summary>
        public static ILog Instance
        {
            get { return _instance; }
        }

        public static void Debug(string message, Exception exception = null)
        {
            _instance.Debug(message, exception);
        }

        public static void Info(string message, object context = null)
        {
            _instance.Info(message, context);
        }

        public static void Warn(string message, Exception exception = null)
        {
            _instance.Warn(message, exception);
        }

        public static void Error(string message, Exception exception = null)
        {
            _instance.Error(message, exception);
        }

        public static void Fatal(string message, Exception exception = null)
        {
            _instance.Fatal(message, exception);
        }

        /// <summary>
        /// Writes to the default outputs and, if given, to one output of its own.
        /// </summary>
        internal class Logger : ILog
        {
            /// <summary>
            /// Null for the shared default logger; otherwise an output that gets each entry in
            /// addition to the default outputs.
            /// </summary>
            private readonly LogOutput _ownOutput;

            public Logger(LogOutput ownOutput)
            {
                _ownOutput = ownOutput;
            }

            public void Debug(string message, Exception exception = null)
            {
                Write(LogLevel.DEBUG, message, exception);
            }

            /// <summary>
            /// Info takes no exception, so null is always passed on to the outputs.
            /// </summary>
            public void Info(string message, object context = null)
            {
                // The context, when given, is shown after the message.
                Write(LogLevel.Info, context == null ? message : string.Format("{0} ({1})", message, context), null);
            }

            public void Warn(string message, Exception exception = null)
            {
                Write(LogLevel.Warn, message, exception);
            }

            public void Error(string message, Exception exception = null)
            {
                Write(LogLevel.Error, message, exception);
            }

            public void Fatal(string message, Exception exception = null)
            {
                Write(LogLevel.Fatal, message, exception);
            }

            /// <summary>
            /// The own output is written before the default outputs. Each output applies its own
            /// level filter, so one output may keep an entry that another drops.
            /// </summary>
            private void Write(LogLevel logLevel, string message, Exception exception)
            {
                if (_ownOutput != null)
                {
                    _ownOutput.Write(logLevel, message, exception);
                }
                LogManager.Write(logLevel, message, exception);
            }
        }
    }
}
