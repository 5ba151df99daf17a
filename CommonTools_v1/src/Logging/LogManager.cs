using System;
using System.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// Holds the process-wide outputs that Log and Log.Instance write to.
    /// </summary>
    public static class LogManager
    {
        private static readonly List<LogOutput> _defaultOutputs = new List<LogOutput>();

        public static void AddDefaultOutput(LogOutput output)
        {
            lock (_defaultOutputs)
            {
                _defaultOutputs.Add(output);
            }
        }

        /// <summary>
        /// Writes an entry to the default outputs, as Log does; also for entries logged in another
        /// AppDomain of the program, which this domain's outputs write.
        /// </summary>
        public static void Write(LogLevel logLevel, string message, Exception exception)
        {
            LogOutput[] outputs;
            lock (_defaultOutputs)
            {
                outputs = _defaultOutputs.ToArray();
            }
            foreach (var output in outputs)
            {
                output.Write(logLevel, message, exception);
            }
        }
    }
}
