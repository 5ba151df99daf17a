using System;

namespace Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1
{
    /// <summary>
    /// A logger handed to code that logs on behalf of a caller, e.g. the per-message log of the server.
    /// </summary>
    public interface ILog
    {
        void Debug(string message, Exception exception = null);
        void Info(string message, object context = null);
        void Warn(string message, Exception exception = null);
        void Error(string message, Exception exception = null);
        void Fatal(string message, Exception exception = null);
    }
}
