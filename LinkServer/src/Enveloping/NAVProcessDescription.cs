/*
 * Chooses the ebXML service, action, party roles and message transforms for outgoing NAV messages,
 * and builds the matching security directive. For received messages it builds a directive from the
 * incoming service and maps service and action back to a message type. The sending constructor
 * sets the base-class properties in a switch on the upper-cased message type and notes whether the
 * message must be confidential. It then sets Directive before it calls SetupForEnveloping. The
 * receiving constructor lets the base class read the envelope first, because it needs Service to
 * decide on confidentiality.
 */
using System;
using Galbemex.Samhandling.Link.LinkBusiness.Classes;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
    internal class NAVProcessDescription : ProcessDescriptionBase, ILinkProcessDescription, IEbXmlProcessDescription
    {
        #region Private variables and constants

        private const string _ProcessName = "NAV";

        private const string POLKService = "POLKOppgjor";
        private const string BehandlerKravService = "BehandlerKrav";
        /// <summary>
        /// Public because NAVEnvelopeOverrides also compares against it: for this service it leaves
        /// out DN and commonName and drops ENH ids when a HER id is present.
        /// </summary>
        public const string VederlagstrekkService = "Trekkopplysning";

        private const string POLKSenderRole = "PolkSender";
        private const string POLKReceiverRole = "PolkMottaker";
        private const string BehandlerKravSenderRole = "Behandler";
        private const string BehandlerKravRecipientRole = "KontrollUtbetaler";
        private const string VederlagstrekkSenderRole = "Fordringshaver";
        private const string VederlagstrekkRecipientRole = "Ytelsesutbetaler";

        private const string OppgjorskravAction = "OppgjorskravEdifact";
        private const string SvarmeldingAction = "Svarmelding";
        private const string BehandlerKravAction = "OppgjorsMelding";
        private const string VederlagstrekkAction = "Innmelding";
        /// <summary>
        /// Answers received under Trekkopplysning; MessageType maps both Avvisning and Svarmelding
        /// to APPREC.
        /// </summary>
        private const string VederlagstrekkActionAvvising = "Avvisning";
        private const string VederlagstrekkActionSvarmelding = "Svarmelding";

        /// <summary>
        /// Upper case because the switch compares against messageType.ToUpper().
        /// </summary>
        private const string OppgjorskravMessageType = "OPPGJORSKRAVEDIFACT";
        private const string SvarmeldingMessageType = "SVARMELDING";
        private const string BehandlerKravMessageType = "BEHANDLERKRAV";
        #endregion

        #region Constructor
        /// <summary>
        /// Constructor for use in enveloping (preparing to send).
        /// </summary>
        /// <param name="partnerAgreement"></param>
        /// <param name="messageType">The type of message determines the ebxml service, action, sender role and receiver role.</param>
        /// <param name="log"></param>
        public NAVProcessDescription(ULPartnerAgreementEbxml partnerAgreement, string messageType, ILog log)
            : base(_ProcessName, log)
        {
            log.Info(string.Format("Going to set ebxml parameters according to NAV rules from message type ({0}).", messageType), null);
            // Checked before ToUpper so that a null type raises this message rather than a
            // NullReferenceException.
            if (string.IsNullOrEmpty(messageType))
            {
                throw new Exception("Message type was empty, unable to set ebxml parameters.");
            }

            // usedPPort starts true, which means confidential. Only the two POLKOppgjor cases
            // clear it, so every other type, SYKMELD and INNRAPPORTERING_TREKK included, gets
            // isConfidential Persistent.
            var usedPPort = true;
            switch (messageType.ToUpper())
            {
                case OppgjorskravMessageType:
                    // Every case sets ServiceType to "string"; the cases differ only in service,
                    // action, roles and transforms.
                    ServiceType = "string";
                    Service = POLKService;
                    Action = OppgjorskravAction;
                    SenderRole = POLKSenderRole;
                    ReceiverRole = POLKReceiverRole;
                    usedPPort = false;
                    break;
                case SvarmeldingMessageType:
                    ServiceType = "string";
                    Service = POLKService;
                    Action = SvarmeldingAction;
                    // Svarmelding swaps the POLK roles: PolkMottaker sends and PolkSender
                    // receives.
                    SenderRole = POLKReceiverRole;
                    ReceiverRole = POLKSenderRole;
                    usedPPort = false;
                    break;
                case BehandlerKravMessageType:
                // These legacy names fall through to the BehandlerKrav settings, so "FOM" and
                // "PROM", for example, produce the same envelope as BEHANDLERKRAV.
                case "FOM": // Legacy support for old name
                case "KOM": // Legacy support for old name
                case "HOM": // Legacy support for old name
                case "LOM": // Legacy support for old name
                case "PSOM": // Legacy support for old name
                case "TOM": // Legacy support for old name
                case "PROM": // Legacy support for old name
                    ServiceType = "string";
                    Service = BehandlerKravService;
                    Action = BehandlerKravAction;
                    SenderRole = BehandlerKravSenderRole;
                    ReceiverRole = BehandlerKravRecipientRole;
                    // BehandlerKrav appends Public and then CompressWithPKZip;
                    // INNRAPPORTERING_TREKK below adds only compression, and the POLK and SYKMELD
                    // cases add none.
                    MessageTransforms.Add(enumMessageTransform.Public);
                    MessageTransforms.Add(enumMessageTransform.CompressWithPKZip);
                    break;
                case "INNRAPPORTERING_TREKK":
                    ServiceType = "string";
                    Service = VederlagstrekkService;
                    Action = VederlagstrekkAction;
                    SenderRole = VederlagstrekkSenderRole;
                    ReceiverRole = VederlagstrekkRecipientRole;
                    MessageTransforms.Add(enumMessageTransform.CompressWithPKZip);
                    break;
				// SYKMELD uses literal values rather than constants and leaves usedPPort true, so
				// it is sent confidential.
				case "SYKMELD":
					ServiceType = "string";
					Service = "Sykmelding";
					Action = "Registrering";
					SenderRole = "Sykmelder";
					ReceiverRole = "Saksbehandler";
					break;
                default:
                    // An unknown type throws before Directive is built or SetupForEnveloping runs;
                    // the log line above still records what was passed in.
                    throw new Exception(string.Format("Unable to create ebxml envelope with NAV process. Unsupported message type ({0}).", messageType));
            }

            log.Info(string.Format("Using service ({0}).", Service), null);
            log.Info(string.Format("Using action ({0}).", Action), null);
            log.Info(string.Format("Using sender role ({0}).", SenderRole), null);
            log.Info(string.Format("Using receiver role ({0}).", ReceiverRole), null);

            Directive = GetDirectiveForEnveloping(usedPPort);

            SetupForEnveloping();
        }

        /// <summary>
        /// The same settings as GetDirectiveForDeenveloping, except that a non-repudiation receipt
        /// is required here; shouldEncrypt only switches isConfidential between Persistent and
        /// None.
        /// </summary>
        protected static EbXmlDirective GetDirectiveForEnveloping(bool shouldEncrypt)
        {
            EbXmlDirective directive = new EbXmlDirective();

            directive.ackRequested = enumEbXmlperMessageCharacteristics.Always;
            directive.ackSignatureRequested = enumEbXmlperMessageCharacteristics.Always;
            directive.duplicateElimination = enumEbXmlperMessageCharacteristics.Always;
            directive.isAuthenticated = enumEbXmlPersistanceLevel.Persistent;
            directive.isAuthorizationRequired = true;
            directive.isConfidential = shouldEncrypt ? enumEbXmlPersistanceLevel.Persistent : enumEbXmlPersistanceLevel.None;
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
        public NAVProcessDescription(EbXmlEnvelopeIncoming ebXmlData, ILog log)
            : base(ebXmlData, _ProcessName, log)
        {
            // Service comes from the incoming envelope through the base constructor. A POLKOppgjor
            // message, in any case, is not confidential, and every other service is. Example:
            // "polkoppgjor" gives shouldEncrypt false and isConfidential None.
            var shouldEncrypt = string.Compare(Service, POLKService, StringComparison.OrdinalIgnoreCase) != 0;
            Directive = GetDirectiveForDeenveloping(shouldEncrypt);
        }

        protected static EbXmlDirective GetDirectiveForDeenveloping(bool shouldEncrypt)
        {
            EbXmlDirective directive = new EbXmlDirective();

            directive.ackRequested = enumEbXmlperMessageCharacteristics.Always;
            directive.ackSignatureRequested = enumEbXmlperMessageCharacteristics.Always;
            directive.duplicateElimination = enumEbXmlperMessageCharacteristics.Always;
            directive.isAuthenticated = enumEbXmlPersistanceLevel.Persistent;
            directive.isAuthorizationRequired = true;
            directive.isConfidential = shouldEncrypt ? enumEbXmlPersistanceLevel.Persistent : enumEbXmlPersistanceLevel.None;
            directive.isIntelligibleCheckRequired = null;
            // For received messages no non-repudiation receipt is required; the sending directive
            // requires one.
            directive.isNonRepudiationReceiptRequired = false;
            directive.isNonRepudiationRequired = true;
            directive.isTamperProof = enumEbXmlPersistanceLevel.Persistent;
            directive.Retries = 5;
            directive.RetryInterval = new TimeSpan(12, 0, 0);
            return directive;
        }

        #endregion

        #region Implementation of MessageInfoEbxml

        protected override MessageInfoEbxml DefaultInfo
        {
            get
            {
                var defaultInfo = new MessageInfoEbxml();
                defaultInfo.IsSigned = true;
                // Built fresh on each read. Encryption is switched on only when Service equals
                // BehandlerKrav under a case-sensitive ==. MaxNumberRetries here is 3.
                defaultInfo.IsEncrypted = false;

                // Only behandlerkrav should be encrypted.
                if (Service == BehandlerKravService)
                {
                    defaultInfo.IsEncrypted = true;
                }

                defaultInfo.IsDuplicateElimination = true;
                defaultInfo.IsRequestAcknowledgement = true;
                defaultInfo.IsRequestSignedAcknowledgement = true;
                defaultInfo.MaxNumberRetries = 3;
                defaultInfo.RetryWaitTimeSeconds = 43200; // 12 hours
                return defaultInfo;
            }
        }
        #endregion

        #region ILinkProcessDescription Members

        /// <summary>
        /// Maps a service and action pair back to a message type, comparing both without regard to
        /// case. Kvittering under Trekkopplysning becomes INNRAPPORTERING_TREKK_RETUR. Any other
        /// pair, including BehandlerKrav and the outgoing Innmelding action, returns null rather
        /// than throwing.
        /// </summary>
        public string MessageType
        {
            get
            {
                if (String.Compare(Service, POLKService, true) == 0 && String.Compare(Action, OppgjorskravAction, true) == 0)
                {
                    return OppgjorskravMessageType;
                }
                // Svarmelding is matched only together with POLKOppgjor, so a Trekkopplysning
                // Svarmelding falls through to the APPREC check below.
                if (String.Compare(Service, POLKService, true) == 0 && String.Compare(Action, SvarmeldingAction, true) == 0)
                {
                    return SvarmeldingMessageType;
                }
                if (String.Compare(Service, VederlagstrekkService, true) == 0 && String.Compare(Action, "Kvittering", true) == 0)
                {
                    return "INNRAPPORTERING_TREKK_RETUR";
                }
                if (String.Compare(Service, VederlagstrekkService, true) == 0 && String.Compare(Action, VederlagstrekkActionAvvising, true) == 0)
                {
                    return "APPREC";
                }
                if (String.Compare(Service, VederlagstrekkService, true) == 0 && String.Compare(Action, VederlagstrekkActionSvarmelding, true) == 0)
                {
                    return "APPREC";
                }
                return null;
            }
        }

        #endregion
    }
}
