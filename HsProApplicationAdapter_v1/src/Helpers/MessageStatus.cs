/*
 * Numbers message outcomes from 1, so the default value 0 matches no member.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1.Helpers
{
    public enum MessageStatus
    {
        Sent = 1,
        ReceivedOk = 2,
        ReceivedFail = 3,
        ReceivedError = 4
    }
}
