/*
 * Fatal negative-receipt error for missing message-head content, with receipt code "T99".
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Exceptions
{
	class MissingMsgHeadContentException : FatalAndNegativeAppRecException
	{
		public MissingMsgHeadContentException(string errorMessage)
			: base(errorMessage, "T99")
		{
		}
	}
}
