using System;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;

namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
	/// <summary>
	/// For archive exchange, this class takes its security settings from the partner's CPA rather
	/// than fixed values.
	/// </summary>
	internal class NoarkProcessDescription : ProcessDescriptionBase, ILinkProcessDescription , IEbXmlProcessDescription
	{
		#region Private variables and constants

		private const string _ProcessName				= "Noark";

		private const string NoarkAction				= "http://www.arkivverket.no/Noark4-1-WS-WD/types";
		private const string AppRecAction				= "http://www.arkivverket.no/Noark/Exchange/types";

		#endregion

		#region Constructor

		/// <summary>
		/// Constructor for use in enveloping (preparing to send).
		/// </summary>
		/// <param name="partnerAgreement">Partner agreement containing cppa with servie, role and action.</param>
		/// <param name="messageType">Used to determine sender and receiver role.</param>
		/// <param name="log"></param>
		public NoarkProcessDescription(ULPartnerAgreementEbxml partnerAgreement, string messageType, ILog log)
			: base(_ProcessName, log)
		{
			Service = "sNoarkExchange";

			// A null type is allowed here and falls through to a normal Noark message.
			if (messageType != null && messageType.ToUpper() == "NOARKAPPRECEIPT")
			{
				// If the message type is "AppReceipt", the sender and receiver role must be switched.
				Action = AppRecAction;
				SenderRole = "NoarkExchangeReceiver";
				ReceiverRole = "NoarkExchangeSender";
			}
			else
			{
				Action = NoarkAction;
				SenderRole = "NoarkExchangeSender";
				ReceiverRole = "NoarkExchangeReceiver";
			}

			// The directive comes from the CPA for the chosen service, action and role, so these
			// must be set before this call.
			IEbxmlCPAHelper cppaHelper = ULCppa.CreateCPAHelper(partnerAgreement.Cppa);
			Directive = cppaHelper.GetDirective(partnerAgreement.PartyNameOrg, Service, Action, SenderRole, true);

			SetupForEnveloping();
		}

		/// <summary>
		/// Constructor for use in de-enveloping (receiving).
		/// </summary>
		/// <param name="ebXmlData">Message received containing ebxml.</param>
		/// <param name="log"></param>
		public NoarkProcessDescription(EbXmlEnvelopeIncoming ebXmlData, ILog log)
			: base(ebXmlData, _ProcessName, log)
		{
			
		}

		#endregion

		#region Implementation of MessageInfoEbxml

		protected override MessageInfoEbxml DefaultInfo
		{
			get
			{
				var defaultInfo = new MessageInfoEbxml();
				defaultInfo.IsSigned = true;
				defaultInfo.IsEncrypted = true;
				defaultInfo.IsDuplicateElimination = true;
				defaultInfo.IsRequestAcknowledgement = true;
				defaultInfo.IsRequestSignedAcknowledgement = true;
				defaultInfo.MaxNumberRetries = 5;
				defaultInfo.RetryWaitTimeSeconds = 43200; // 12 hours
				return defaultInfo;
			}
		}

		#endregion

		#region ILinkProcessDescription Members

		/// <summary>
		/// Maps the action URI back to a type. Any other action throws.
		/// </summary>
		public string MessageType
		{
			get
			{
				if (String.Compare(Action, AppRecAction, true) == 0)
				{
					return "NOARKAPPRECEIPT";
				}
				if (String.Compare(Action, NoarkAction, true) == 0)
				{
					return "NOARK";
				}
                throw new Exception(string.Format("Unable to get message type from NOARK process. Unsupported action ({0}).", Action));
			}
		}

		#endregion
	}
}
