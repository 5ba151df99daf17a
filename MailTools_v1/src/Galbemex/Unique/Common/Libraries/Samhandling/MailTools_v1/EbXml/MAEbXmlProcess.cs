using System;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml
{
    /// <summary>
    ///     MAEbXml process that can be used for enveloping and validation of outgoing and incoming envelopes
    ///     using the EbXmlCreator class.
    /// </summary>
    public class MAEbXmlProcess : ProcessDescriptionBase, IEbXmlProcessDescription
    {
        /// <summary>
        /// This name is passed to the base class as ProcessName.
        /// </summary>
        private const string _ProcessName = "FenreRel";

        /// <summary>
        /// Create a MAEbXmlProcess instance able to build envelopes for enveloping or validate incoming messages.
        /// </summary>
        public MAEbXmlProcess(ILog log) : base(_ProcessName, log)
        {
        }

        /// <summary>
        /// Create a MAEbXmlProcess instance with the action etc. from the incomming envelope and our standard configuration for FenreRel.
        /// </summary>
        /// <param name="ebXmlData">Incoming ebxml envelope to use values from.</param>
        /// <param name="log">Log in which to log the process.</param>
        public MAEbXmlProcess(EbXmlEnvelopeIncoming ebXmlData, ILog log) : base(ebXmlData, _ProcessName, log)
        {
            this.Directive = GetDirectiveForDeenveloping();
        }

        /// <summary>
        /// The fixed expectations used to validate incoming envelopes. Acknowledgements and
        /// duplicate elimination are Always, so their absence is rejected. A signed acknowledgement
        /// request is accepted as sent because it is PerMessage.
        /// </summary>
        protected static EbXmlDirective GetDirectiveForDeenveloping()
        {
            var directive = new EbXmlDirective();
                directive.ackRequested = enumEbXmlperMessageCharacteristics.Always;
                directive.ackSignatureRequested = enumEbXmlperMessageCharacteristics.PerMessage;
                directive.duplicateElimination = enumEbXmlperMessageCharacteristics.Always;

                directive.isAuthenticated = enumEbXmlPersistanceLevel.Persistent;

                directive.isAuthorizationRequired = true;
                directive.isConfidential = enumEbXmlPersistanceLevel.Persistent;
                directive.isIntelligibleCheckRequired = null;
                directive.isNonRepudiationReceiptRequired = false;
                // Makes ValidateInternal require a signature on normal messages.
                directive.isNonRepudiationRequired = true;
                directive.isTamperProof = enumEbXmlPersistanceLevel.Persistent;
                directive.Retries = 5;
                // Twelve hours, which matches RetryWaitTimeSeconds of 43200 in DefaultInfo.
                directive.RetryInterval = new TimeSpan(12, 0, 0);
            return directive;
        }

        protected override MessageInfoEbxml DefaultInfo
        {
            // A new instance is returned on every access, so changes to the result do not persist.
            get { return new MessageInfoEbxml
                         {
                             IsSigned = true, IsEncrypted = true, IsDuplicateElimination = true,
                             IsRequestAcknowledgement = true, IsRequestSignedAcknowledgement = true,
                             MaxNumberRetries = 5, RetryWaitTimeSeconds = 12 * 60 * 60,
                         }; }
        }
    }
}
