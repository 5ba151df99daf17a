/*
 * Maps MFR message types to the ebXML service, action and party roles for outgoing messages, and
 * maps a received action back to a message type. The sending constructor first checks the message
 * type. It then sets Service, Action, SenderRole and ReceiverRole on the base class and installs a
 * fixed directive before it calls SetupForEnveloping. The receiving constructor leaves all values
 * to the base class, which builds them from the incoming envelope. MessageType reverses the action
 * mapping and also recognises APPREC, which the sending constructor never sets.
 */
using System;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
	internal class MFRProcessDescription : ProcessDescriptionBase, ILinkProcessDescription, IEbXmlProcessDescription
	{
		#region Private variables and constants

		private const string _ProcessName = "MFR";

		private const string AbortService = "S-Mfr_Abort-3.0";
		private const string AbortAction = "MFRAbort";
		private const string FodselService = "S-Mfr_Fodsel-1.0";
		private const string FodselAction = "MFRFodsel";
		/// <summary>
		/// Only MessageType uses AppRecAction and AppRecMessageType; the sending constructor has no
		/// APPREC case, so an outgoing APPREC message type throws.
		/// </summary>
		private const string AppRecAction = "APPREC";
		private const string AppRecMessageType = "APPREC";

		private const string _SenderRole = "MeldingSender";
		private const string _ReceiverRole = "MeldingMottaker";

		/// <summary>
		/// The constructor switches on messageType.ToUpper(), so these message-type constants must
		/// stay fully upper case or their cases never match.
		/// </summary>
		private const string AbortMessageType = "MFR_ABORT-3.0";
		private const string FodselMessageType = "MFR_FODSEL-1.0";
		private const string NEOMessageType = "NEO";
		private const string NEOService = "S-NEO";
		private const string NEOAction = "NEO";
		/// <summary>
		/// NEO has its own role pair, whereas the abort and Fodsel cases share MeldingSender and
		/// MeldingMottaker.
		/// </summary>
		private const string NEOSenderRole = "NEOsender";
		private const string NEOReceiverRole = "NEOreceiver";
		#endregion

		#region Constructor

		/// <summary>
		/// Constructor for use in enveloping (preparing to send).
		/// </summary>
		/// <param name="partnerAgreement"></param>
		/// <param name="messageType">The type of message determines the ebxml service, action, sender role and receiver role.</param>
		/// <param name="log"></param>
		public MFRProcessDescription(ULPartnerAgreementEbxml partnerAgreement, string messageType, ILog log)
			: base(_ProcessName, log)
		{
			log.Info(string.Format("Going to set ebxml parameters according to MFR rules from message type ({0}).", messageType), null);
			// Checked before ToUpper so that a null type raises this message rather than a
			// NullReferenceException.
			if (string.IsNullOrEmpty(messageType))
			{
				throw new Exception("Message type was empty, unable to set ebxml parameters.");
			}

			// The match ignores case, so "mfr_abort-3.0" resolves exactly like "MFR_ABORT-3.0".
			switch (messageType.ToUpper())
			{
				case AbortMessageType:
					Service = AbortService;
					Action = AbortAction;
					SenderRole = _SenderRole;
					ReceiverRole = _ReceiverRole;
					break;
				case FodselMessageType:
					Service = FodselService;
					Action = FodselAction;
					SenderRole = _SenderRole;
					ReceiverRole = _ReceiverRole;
					break;
				case NEOMessageType:
					Service = NEOService;
					Action = NEOAction;
					SenderRole = NEOSenderRole;
					ReceiverRole = NEOReceiverRole;
					break;
				default:
					throw new Exception(string.Format("Unable to create ebxml envelope with MFR process. Unsupported message type ({0}).", messageType));
			}
			log.Info(string.Format("Found service from message type. Service ({0}).", Service), null);
			log.Info(string.Format("Found action from message type. Action ({0}).", Action), null);
			log.Info(string.Format("Found sender role ({0}).", SenderRole), null);
			log.Info(string.Format("Found receiver role ({0}).", ReceiverRole), null);

			Directive = GetDirectiveForEnveloping();

			SetupForEnveloping();
		}

		/// <summary>
		/// Returns a new directive on each call. Signed acknowledgements and duplicate elimination
		/// are always requested, authentication, confidentiality and tamper-proofing are
		/// persistent, and sending retries up to 5 times, 12 hours apart.
		/// </summary>
		protected static EbXmlDirective GetDirectiveForEnveloping()
		{
			EbXmlDirective directive = new EbXmlDirective();

			directive.ackRequested = enumEbXmlperMessageCharacteristics.Always;
			directive.ackSignatureRequested = enumEbXmlperMessageCharacteristics.Always;
			directive.duplicateElimination = enumEbXmlperMessageCharacteristics.Always;
			directive.isAuthenticated = enumEbXmlPersistanceLevel.Persistent;
			directive.isAuthorizationRequired = true;
			directive.isConfidential = enumEbXmlPersistanceLevel.Persistent;
			directive.isIntelligibleCheckRequired = null;
			directive.isNonRepudiationReceiptRequired = true;
			directive.isNonRepudiationRequired = true;
			directive.isTamperProof = enumEbXmlPersistanceLevel.Persistent;
			directive.Retries = 5;
			directive.RetryInterval = new TimeSpan(12, 0, 0);
			return directive;
		}

		/// <summary>
		/// Constructor for use in de-enveloping (receiving).
		/// </summary>
		/// <param name="ebXmlData">Message received containing ebxml.</param>
		/// <param name="log"></param>
		public MFRProcessDescription(EbXmlEnvelopeIncoming ebXmlData, ILog log)
			: base(ebXmlData, _ProcessName, log)
		{

		}

		#endregion

		#region Implementation of MessageInfoEbxml

		/// <summary>
		/// A new instance on every read, so changes a caller makes never reach later reads. Its 5
		/// retries and 43200 seconds match the directive's Retries and 12-hour RetryInterval.
		/// </summary>
		protected override MessageInfoEbxml DefaultInfo
		{
			get { return new MessageInfoEbxml
				{
					IsSigned = true, 
					IsEncrypted = true, 
					IsDuplicateElimination = true, 
					IsRequestAcknowledgement = true, 
					IsRequestSignedAcknowledgement = true, 
					MaxNumberRetries = 5, 
					RetryWaitTimeSeconds = 43200 // 12 hours
				};
			}
		}

		#endregion

		#region ILinkProcessDescription Members

		/// <summary>
		/// Maps the action back to a message type, ignoring case. Any action other than abort,
		/// birth, NEO or APPREC throws rather than returning null.
		/// </summary>
		public string MessageType
		{
			get
			{
				// String.Compare with ignoreCase true, so a received action such as "mfrabort"
				// still maps to MFR_ABORT-3.0.
				if (String.Compare(Action, AbortAction, true) == 0)
				{
					return AbortMessageType;
				}
				if (String.Compare(Action, FodselAction, true) == 0)
				{
					return FodselMessageType;
				}
				if (String.Compare(Action, NEOAction, true) == 0)
				{
					return NEOMessageType;
				}
				if (String.Compare(Action, AppRecAction, true) == 0)
				{
					return AppRecMessageType;
				}
				throw new Exception(string.Format("Unable to get message type from MFR process. Unsupported action ({0}).", Action));
			}
		}

		#endregion
	}
}
