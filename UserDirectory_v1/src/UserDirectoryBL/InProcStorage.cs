using System.Collections.Generic;

namespace Galbemex.Unique.Common.Modules.UserDirectory_v1.UserDirectoryBL
{
    /// <summary>
    /// Data kept in this process for each session, keyed by session id; dropped when the session
    /// ends.
    /// </summary>
    public static class InProcStorage
    {
        private static readonly Dictionary<int, Dictionary<string, object>> _sessionData = new Dictionary<int, Dictionary<string, object>>();

        public static void RemoveSessionData(int sessionId)
        {
            lock (_sessionData)
            {
                _sessionData.Remove(sessionId);
            }
        }
    }
}
