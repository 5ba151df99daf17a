/*
 * Lets code take an optional logger and call it without null checks. The wrapped log is fixed at
 * construction. Every method passes its arguments on unchanged to that log, or returns without
 * doing anything when it is null.
 */
using System;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// Hands each call on to the log it was given, and does nothing when it was given none.
    /// </summary>
    public class NullableLog : ILog
    {
        /// <summary>
        /// May be null. It is read-only, so a NullableLog made without a log stays silent for as
        /// long as it exists.
        /// </summary>
        private readonly ILog _log;

        public NullableLog(ILog log)
        {
            _log = log;
        }

        public void Debug(string message, Exception exception = null)
        {
            if (_log != null) _log.Debug(message, exception);
        }

        public void Info(string message, object context = null)
        {
            if (_log != null) _log.Info(message, context);
        }

        public void Warn(string message, Exception exception = null)
        {
            if (_log != null) _log.Warn(message, exception);
        }

        public void Error(string message, Exception exception = null)
        {
            if (_log != null) _log.Error(message, exception);
        }

        public void Fatal(string message, Exception exception = null)
        {
            if (_log != null) _log.Fatal(message, exception);
        }
    }
}
