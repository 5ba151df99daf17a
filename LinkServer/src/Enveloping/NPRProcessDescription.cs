/*
 * Sets up ebXML parameters for NPR exchange, where every message uses the same service and roles
 * and only the action varies. The sending constructor keeps APPREC as the action and sends every
 * other message type under NPRUtveksling with a Base64 transform. It then installs a fixed
 * directive before it calls SetupForEnveloping. The receiving constructor lets the base class read
 * service, action and roles from the incoming envelope and sets a directive that asks for no
 * non-repudiation receipt. MessageType just upper-cases the action.
 */
using System;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;

namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
	internal class NPRProcessDescription : ProcessDescriptionBase, ILinkProcessDescription, IEbXmlProcessDescription
	{
		private const string _ProcessName = "NPR";

		/// <summary>
		/// Constructor for use when enveloping the message (going to be send).
		/// </summary>
		/// <param name="messageType"></param>
		/// <param name="log"></param>
		public NPRProcessDescription(string messageType, ILog log)
			: base(_ProcessName, log)
		{
			log.Info(string.Format("Going to set ebxml parameters according to NPR rules"), null);
			// Checked before ToUpper so that a null type raises this message rather than a
			// NullReferenceException.
			if (string.IsNullOrEmpty(messageType))
			{
				throw new Exception("Message type was empty, unable to set ebxml parameters.");
			}
			// Upper-casing means "AppRec" and "apprec" both take the APPREC branch, and the action
			// is stored as "APPREC".
			string msg = messageType.ToUpper();

			// We just need AppRec as a constant message type (because of Addressering.xsd schemacheck when outging AppReceipt).
			// For all other message types, we set "NPRUtveksling" and another message transform.
			if (msg == "APPREC")
			{
				Action = msg;
			}
			else
			{
				// Every type other than APPREC gets this one action, so the envelope does not
				// carry the original type; on receipt MessageType yields "NPRUTVEKSLING" for such
				// messages.
				Action = "NPRUtveksling";
				MessageTransforms.Add(enumMessageTransform.Base64);
			}

			Service = "S-NPRUtveksling"; // Don't work without the "S-" prefix (NPR)
			ServiceType = null;
			SenderRole = "NPRUtvekslingsender";
			ReceiverRole = "NPRUtvekslingreceiver";

			log.Info(string.Format("Found service from message type. Service ({0}).", Service), null);
			log.Info(string.Format("Found action from message type. Action ({0}).", Action), null);
			log.Info(string.Format("Found sender role ({0}).", SenderRole), null);
			log.Info(string.Format("Found receiver role ({0}).", ReceiverRole), null);

			Directive = GetDirectiveForEnveloping();

			SetupForEnveloping();
		}

		/// <summary>
		/// The same as GetDirectiveForDeenveloping, except that isNonRepudiationReceiptRequired is
		/// true here.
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
		public NPRProcessDescription(EbXmlEnvelopeIncoming ebXmlData, ILog log)
			: base(ebXmlData, _ProcessName, log)
		{
			Directive = GetDirectiveForDeenveloping();
		}

		protected static EbXmlDirective GetDirectiveForDeenveloping()
		{
			EbXmlDirective directive = new EbXmlDirective();

			directive.ackRequested = enumEbXmlperMessageCharacteristics.Always;
			directive.ackSignatureRequested = enumEbXmlperMessageCharacteristics.Always;
			directive.duplicateElimination = enumEbXmlperMessageCharacteristics.Always;
			directive.isAuthenticated = enumEbXmlPersistanceLevel.Persistent;
			directive.isAuthorizationRequired = true;
			directive.isConfidential = enumEbXmlPersistanceLevel.Persistent;
			directive.isIntelligibleCheckRequired = null;
			directive.isNonRepudiationReceiptRequired = false;
			directive.isNonRepudiationRequired = true;
			directive.isTamperProof = enumEbXmlPersistanceLevel.Persistent;
			directive.Retries = 5;
			directive.RetryInterval = new TimeSpan(12, 0, 0);
			return directive;
		}

		#region Implementation of MessageInfoEbxml

		/// <summary>
		/// A new instance on each read. Its 5 retries and 43200 seconds match the directives'
		/// Retries and 12-hour RetryInterval.
		/// </summary>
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
		/// There is no mapping table: action "apprec" gives "APPREC" and "NPRUtveksling" gives
		/// "NPRUTVEKSLING". When Action is null or empty it logs the reason and returns null
		/// instead of throwing.
		/// </summary>
		public string MessageType
		{
			get
			{
				string msgType = null;
				log.Info("Using NPR message type scheme. Going to get the message type from the ebxml action.", null);
				if (!String.IsNullOrEmpty(Action))
				{
					msgType = Action.ToUpper();
					log.Info(string.Format("Looking up ebxml action and found message type ({0}).", msgType), null);
				}
				else
				{
					log.Info("Action was empty, unable to determine the message type from the action", null);
				}
				return msgType;
			}
		}

		#endregion
	}
}
