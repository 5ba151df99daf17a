using System;
using Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterSDK_v1;

namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.ApplicationAdapterCommon_v1
{
    /// <summary>
    /// Hands the log lines of an application adapter on to a log of the common tools (whose outputs
    /// write through log4net), so the adapter logs into the caller's log.
    /// </summary>
    public class Log4NetWrapper : ILog
    {
        private readonly Tools.CommonTools_v1.ILog _log;

        public Log4NetWrapper(Tools.CommonTools_v1.ILog log)
        {
            _log = log;
        }

        public void Info(string message)
        {
            _log.Info(message);
        }

        public void Error(string message)
        {
            _log.Error(message);
        }

        public void Error(string message, Exception e)
        {
            _log.Error(message, e);
        }

        public void Warn(string message)
        {
            _log.Warn(message);
        }

        public void Debug(string message)
        {
            _log.Debug(message);
        }
    }
}
