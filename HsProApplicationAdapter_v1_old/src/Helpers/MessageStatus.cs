/*
 * Status codes numbered from 1, so zero, which is default(MessageStatus), names no member.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.ApplicationAdapter.HsProApplicationAdapter_v1_old.Helpers {
    public enum MessageStatus {
        Sent = 1, 
        ReceivedOk = 2, 
        ReceivedFail = 3, 
        ReceivedError = 4
    };
}
