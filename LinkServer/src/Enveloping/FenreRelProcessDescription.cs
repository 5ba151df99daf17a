using System;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
    /// <summary>
    /// FenreRel uses one fixed action, service and role set for every message, whatever its
    /// content.
    /// </summary>
    class FenreRelProcessDescription : ProcessDescriptionBase, ILinkProcessDescription
    {
        private const string _ProcessName = "FenreRel";

        /// <summary>
        /// Unlike KiTH, the outgoing constructor needs no message type or body, because nothing is
        /// derived from them.
        /// </summary>
        public FenreRelProcessDescription(ILog log)
            : base(_ProcessName, log)
        {
            // Parameters are set before the directive and base setup, in the same order as the
            // KiTH constructor.
            this.SetParameters();

            this.Directive = GetDirectiveForEnveloping();
            base.SetupForEnveloping();
        }

        public FenreRelProcessDescription(EbXmlEnvelopeIncoming ebXmlData, ILog log)
            : base(ebXmlData, _ProcessName, log)
        {
            // Incoming parameters come from the ebXML data in the base constructor; only the
            // directive is chosen here.
            this.Directive = GetDirectiveForDeenveloping();
        }

        /// <summary>
        /// Retrieve the ebxml directive for enveloping ebxml messages from this this process scheme or legacy (no process scheme)
        /// </summary>
        protected static EbXmlDirective GetDirectiveForEnveloping()
        {
            // Identical to the KiTH enveloping directive: 5 retries 12 hours apart, and receipts
            // always requested.
            return new EbXmlDirective()
            {
                ackRequested = enumEbXmlperMessageCharacteristics.Always,
                ackSignatureRequested = enumEbXmlperMessageCharacteristics.PerMessage,
                duplicateElimination = enumEbXmlperMessageCharacteristics.Always,
                isAuthenticated = enumEbXmlPersistanceLevel.TransientAndPersistent,
                isAuthorizationRequired = true,
                isConfidential = enumEbXmlPersistanceLevel.TransientAndPersistent,
                isIntelligibleCheckRequired = null,
                isNonRepudiationReceiptRequired = true,
                isNonRepudiationRequired = true,
                isTamperProof = enumEbXmlPersistanceLevel.TransientAndPersistent,
                Retries = 5,
                RetryInterval = new TimeSpan(12, 0, 0)
            };
        }

        /// <summary>
        /// Retrieve the ebxml directive for de-enveloping ebxml messages from this this process scheme or legacy (no process scheme)
        /// </summary>
        protected static EbXmlDirective GetDirectiveForDeenveloping()
        {
            // As for enveloping, except that no non-repudiation receipt is required on incoming
            // messages.
            return new EbXmlDirective()
            {
                ackRequested = enumEbXmlperMessageCharacteristics.Always,
                ackSignatureRequested = enumEbXmlperMessageCharacteristics.PerMessage,
                duplicateElimination = enumEbXmlperMessageCharacteristics.Always,
                isAuthenticated = enumEbXmlPersistanceLevel.TransientAndPersistent,
                isAuthorizationRequired = true,
                isConfidential = enumEbXmlPersistanceLevel.TransientAndPersistent,
                isIntelligibleCheckRequired = null,
                isNonRepudiationReceiptRequired = false,
                isNonRepudiationRequired = true,
                isTamperProof = enumEbXmlPersistanceLevel.TransientAndPersistent,
                Retries = 5,
                RetryInterval = new TimeSpan(12, 0, 0)
            };
        }

        /// <summary>
        /// Set all relevant ebxml parameters according to the behavior of this legacy (none-standard) ebxml implementation.
        /// </summary>
        protected void SetParameters()
        {
            log.Info(string.Format("Going to set ebxml parameters according to FenreRel rules."), null);

            // The result is always service "S-FENREREL" with roles "FENRERELsender" and
            // "FENRERELreceiver".
            this.Action = "FENREREL";
            this.Service = "S-" + this.Action;
            this.ServiceType = null;
            this.SenderRole = this.Action + "sender";
            this.ReceiverRole = this.Action + "receiver";
            
            
            log.Info(string.Format("Found service. Service ({0}).", this.Service), null);
            log.Info(string.Format("Found action. Action ({0}).", this.Action), null);
            log.Info(string.Format("Found sender role ({0}).", this.SenderRole), null);
            log.Info(string.Format("Found receiver role ({0}).", this.ReceiverRole), null);
        }

        /// <summary>
        /// Get the default ebxml information to be used for enveloping documents of this type.
        /// </summary>
        protected override MessageInfoEbxml DefaultInfo
        {
            // 43200 s = 12 h; this must match the retry interval of the directives.
            get
            {
                return new MessageInfoEbxml()
                {
                    IsSigned = true,
                    IsEncrypted = true,
                    IsDuplicateElimination = true,
                    IsRequestAcknowledgement = true,
                    IsRequestSignedAcknowledgement = true,
                    MaxNumberRetries = 5,
                    RetryWaitTimeSeconds = 43200 // 12h
                };
            }
        }

        /// <summary>
        /// Gets the message type
        /// </summary>
        public string MessageType
        {
            get
            {
                // Constant even for incoming messages, whatever action the received ebXML carries;
                // compare the KiTH getter, which reads the action.
                return "FENREREL";
            }
        }
    }
}
