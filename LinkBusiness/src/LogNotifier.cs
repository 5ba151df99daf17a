using System;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkBusiness
{
    /// <summary>
    /// Reports a condition an operator should look at: written to the log as a warning, with its code.
    /// </summary>
    public static class LogNotifier
    {
        public enum LogCodesLinkBusiness
        {
            L403 = 403,
        }

        public static void SendNotification(string subject, string text, LogCodesLinkBusiness code, Exception exception, string messageId, string partner, string organizationNumber)
        {
            Log.Warn(string.Format("{0} {1}: {2} (organization {3}, message {4}, partner {5})", code, subject, text, organizationNumber, messageId, partner), exception);
        }
    }
}
