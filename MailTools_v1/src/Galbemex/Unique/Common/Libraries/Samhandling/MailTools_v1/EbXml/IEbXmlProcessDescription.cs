using Lambda.Collections.Generic;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml
{
	/// <summary>
	/// One ebXML business process: the service, action and roles it covers, plus the directive and
	/// message transforms that apply to it.
	/// </summary>
	public interface IEbXmlProcessDescription
	{

		/// <summary>
		/// E.g. "Low Volume Standard EAN 190 UN/EDIFACT 2008-01-25"
		/// </summary>
		string ProcessName { get; }

		/// <summary>
		/// Takes the parsed message and returns the MessageInfoEbxml it produces.
		/// </summary>
		MessageInfoEbxml Validate(EbXmlParser parser);

		/// <summary>
		/// Action to perform 
		/// </summary>
		string Action  { get; }

		/// <summary>
		/// The service for which this directive applies, e.g. "INVOIC333", "urn:www.cenbii.eu:profile:bii05:ver1.0" or "BIIProfile"
		/// </summary>
		string Service { get; }

		/// <summary>
		/// The type of document, e.g. INVOIC or ORDERS
		/// </summary>
		string ServiceType { get; }

		/// <summary>
		/// The role of the sending party.
		/// </summary>
		string SenderRole { get; }

		/// <summary>
		/// The role of the receiving party.
		/// </summary>
		string ReceiverRole { get; }

		EbXmlDirective Directive { get; set; }

		MessageInfoEbxml Info { get; }

		Set<enumMessageTransform> MessageTransforms { get; }
	}
}
