namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1
{
	/// <summary>
	/// Content types of message parts. The MIME type of each member is noted on that member.
	/// </summary>
	public enum enumContentType
	{
		/// <summary>
		/// MimeType:: application/octet-stream
		/// </summary>
		Binary,

		/// <summary>
		/// MimeType:: application/xml
		/// </summary>
		XML,

		/// <summary>
		/// MimeType:: application/pkcs7-mime
		/// </summary>
		PKCS7,

		/// <summary>
		/// MimeType:: application/EDIFACT
		/// </summary>
		EDIFACT,
	}
}
