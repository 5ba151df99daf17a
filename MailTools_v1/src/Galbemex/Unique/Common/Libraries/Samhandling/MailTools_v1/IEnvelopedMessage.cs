namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1
{
	/// <summary>
	/// Sender and first recipient of a received message. WexMessage returns null for either when
	/// unknown.
	/// </summary>
	public interface IEnvelopedMessage
	{
		/// <summary>
		/// Returns the sender of this wex message as acquired from the filename of the wex message.
		/// </summary>
		MimeRecipient Sender { get; }

		/// <summary>
		/// Returns the first recipient of this wex message. This normally is the sam gateway.
		/// </summary>
		MimeRecipient FirstRecipient { get; }
	}
}
