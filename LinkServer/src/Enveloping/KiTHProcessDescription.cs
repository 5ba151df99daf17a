/*
 * Derives the ebXML service, action and party roles for the KiTH scheme from a message type, and
 * supplies that scheme's directives and default message settings. The enveloping constructor sets
 * the parameters first, then the directive, then runs the base setup. The de-enveloping
 * constructor passes the incoming envelope to the base class and only sets the directive.
 * Application receipts are a special case: the message itself is deserialized to find the message
 * type it answers, and the service and roles come from that type with sender and receiver swapped.
 */
using System;
using System.IO;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using CryptoTools_v1 = Galbemex.Unique.Common.Libraries.Tools.CryptoTools_v1;

namespace Galbemex.Samhandling.Link.LinkServer.Enveloping
{
    /// <summary>
    /// Process description strategy for KiTH
    /// </summary>
    class KiTHProcessDescription : ProcessDescriptionBase, ILinkProcessDescription
    {
        private const string _ProcessName = "KiTH";

        public KiTHProcessDescription(string messageType, Stream message, ILog log)
            : base(_ProcessName, log)
        {
            // Action, Service, the roles and Directive are all set before SetupForEnveloping runs;
            // calling it first would run it with them unset.
            this.SetParameters(messageType, message);

            this.Directive = GetDirectiveForEnveloping();
            base.SetupForEnveloping();
        }

        public KiTHProcessDescription(EbXmlEnvelopeIncoming ebXmlData, ILog log)
            : base(ebXmlData, _ProcessName, log)
        {
            // Only the directive is set here, and SetParameters is not called for incoming
            // messages.
            this.Directive = GetDirectiveForDeenveloping();
        }

        /// <summary>
        /// Retrieve the ebxml directive for enveloping ebxml messages from this this process scheme or legacy (no process scheme)
        /// </summary>
        protected static EbXmlDirective GetDirectiveForEnveloping()
        {
            // This matches the de-enveloping directive except that a non-repudiation receipt is
            // required. The 5 retries at a 12-hour interval match DefaultInfo's 5 retries and
            // 43200 seconds (12 × 3600).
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
        protected void SetParameters(
            string messageType, //  Canonical document name
            Stream message)
        {
            log.Info(string.Format("Going to set ebxml parameters according to KiTH rules from message type ({0}).", messageType), null);
            // A null or empty type stops enveloping, because every later step needs a type to
            // build names from.
            if (string.IsNullOrEmpty(messageType))
            {
                throw new Exception("Message type was empty, unable to set ebxml parameters.");
            }

            // Names are built from the upper-cased type, so "apprec" and "APPREC" take the same
            // branch. Action keeps this value unless the ERM case below replaces it.
            string messageTypeNorm = messageType.ToUpper();
            this.Action = messageTypeNorm;

            switch (messageTypeNorm)
            {
                case "APPREC":
                {
                    // Get original message type and fetch original message id
                    string refToMessageId, refToMessageTypeUpper;
                    // The receipt's stream is read to find the message it answers; no exception
                    // from deserialization or the cast is caught here.
                    ParseAppRec(message, log, out refToMessageId, out refToMessageTypeUpper);
                    // ParseAppRec can return null or empty; without the original message type no
                    // service or roles can be derived, so enveloping stops here.
                    if (string.IsNullOrEmpty(refToMessageTypeUpper))
                    {
                        throw new Exception("Original message type of the application receipt was empty, unable to set ebxml parameters.");
                    }
                    refToMessageTypeUpper = refToMessageTypeUpper.ToUpper();

                    // Set ebxml parameters
                    switch (refToMessageTypeUpper)
                    {
                        // Receipts for ERM6, ERM7, ERM8 and ERM15 share service "S-ER" and action
                        // "ER". For any other original type the action stays "APPREC" and the
                        // service is "S-" plus that type, e.g. "XYZ" gives "S-XYZ".
                        case "ERM6":
                        case "ERM8":
                        case "ERM7":
                        case "ERM15":
                            this.Service = "S-ER";
                            this.Action = "ER";
                            break;
                        default:
                            this.Service = "S-" + refToMessageTypeUpper;
                            break;
                    }

                    this.ServiceType = null;
                    // The roles still use the original type, not "ER": a receipt for ERM7 gets
                    // SenderRole "ERM7receiver" and ReceiverRole "ERM7sender".
                    this.SenderRole = refToMessageTypeUpper + "receiver"; // Sender of the app rec is the receiver of the original message
                    this.ReceiverRole = refToMessageTypeUpper + "sender"; // Receiver of the app rec is the sender of the original message
                } break;

                default:
                {
                    // Set ebxml parameters
                    this.Service = "S-" + messageTypeNorm;
                    this.ServiceType = null;
                    this.SenderRole = this.Action + "sender";
                    this.ReceiverRole = this.Action + "receiver";
                } break;
            }

            log.Info(string.Format("Found service from message type. Service ({0}).", this.Service), null);
            log.Info(string.Format("Found action from message type. Action ({0}).", this.Action), null);
            log.Info(string.Format("Found sender role ({0}).", this.SenderRole), null);
            log.Info(string.Format("Found receiver role ({0}).", this.ReceiverRole), null);
        }

        /// <summary>
        /// Get the default ebxml information to be used for enveloping documents of this type.
        /// </summary>
        protected override MessageInfoEbxml DefaultInfo
        {
            get
            {
                // Matches the enveloping directive: signed, encrypted, duplicate elimination, a
                // signed acknowledgement requested, and 5 retries 12 hours apart.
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
        /// Gets the message type from the ebxml action
        /// </summary>
        public string MessageType
        {
            get
            {
                string messageTypeStr = null;
                log.Info("Using KiTH action/message type scheme. Going to get the message type from the ebxml action.", null);
                // Returns Action upper-cased, or null when Action is null or empty. After
                // SetParameters, a receipt for ERM6 reports "ER" and a receipt for any other type
                // reports "APPREC", so the result is not always the type passed in.
                if (!string.IsNullOrEmpty(this.Action))
                {
                    messageTypeStr = this.Action.ToUpper();
                    log.Info(string.Format("Looking up ebxml action and found message type ({0}).", messageTypeStr), null);
                }
                else
                {
                    log.Info("Action was empty, unable to determine the message type from the action", null);
                }

                return messageTypeStr;
            }
        }

        public static void ParseAppRec(
            Stream message,
            ILog log,
            out string refToMessageId,
            out string refToMessageTypeUpper
            )
        {
            log.Info("Message type indicates that this is an application receipt. Will try to deserialize the message.", null);
            // Rewinds so that deserialization starts at the beginning, wherever earlier readers
            // left the position. The result must implement IAppRecHandler, or the cast throws.
            message.Position = 0;
            IAppRecHandler apprec = (IAppRecHandler)MessageSerializer.DeserializeMessage(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.MessageType.APPREC, message, false);
            log.Info("Successfully deserialized the message. Will try to retrieve the original message's message type.", null);

            DateTime refToMessageTypeTime;
            // The original message's timestamp is read but not used. On an empty type the method
            // returns early, leaving the out values as the handler set them and skipping the id
            // log, so the caller must check the type itself.
            apprec.GetOriginalMsgId(out refToMessageTypeUpper, out refToMessageTypeTime, out refToMessageId);
            if (string.IsNullOrEmpty(refToMessageTypeUpper))
            {
                log.Info("Unable to get the original message's message type. The message type returned was empty.", null);
                return;
            }

            // Callers receive the type upper-cased, so "erm7" comes back as "ERM7".
            refToMessageTypeUpper = refToMessageTypeUpper.ToUpper();

            log.Info(string.Format("Successfully retrieved the original message's message type ({0})", refToMessageTypeUpper), null);
            log.Info(string.Format("Successfully retrieved the original message's message id ({0})", refToMessageId), null);
        }
    }
}
