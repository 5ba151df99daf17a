using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml.Exceptions;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml
{
    /// <summary>
    ///     Abstract base class that contains the basic functionality needed for validation and enveloping
    ///     using the EbXmlCreator class.
    /// </summary>
    public abstract class ProcessDescriptionBase
    {
        /// <summary>
        /// {0} is the envelope element, {1} is the expected value and {2} is the actual value.
        /// VerifyField fills them in with bools, which format as True or False.
        /// </summary>
        protected const string ErrorTemplate = "{0} does not match expected value. Expected ({1}), actual ({2}). The envelope is not configured in accordance with the CPA.";
        protected readonly ILog log;

        protected ProcessDescriptionBase(string processName, ILog log)
        {
            // Info starts empty and is filled in by enveloping setup or by validation. DefaultInfo
            // supplies the fallback value for each field.
            this.log = log;
            Info = new MessageInfoEbxml();
            ProcessName = processName;
            MessageTransforms = new Lambda.Collections.Generic.Set<enumMessageTransform>();
        }

        /// <summary>
        /// Copies routing values from the incoming envelope. Roles are taken from their side as
        /// sender and our side as receiver.
        /// </summary>
        protected ProcessDescriptionBase(EbXmlEnvelopeIncoming ebXmlData, string processName, ILog log) : this(processName, log)
        {
            Action = ebXmlData.Action;
            Service = ebXmlData.Service;
            ServiceType = ebXmlData.ServiceType;
            SenderRole = ebXmlData.TheirSenderRole;
            ReceiverRole = ebXmlData.OurReceiverRole;
        }

        /// <summary>
        ///     This will return a valid directive for EbXml enveloping.
        /// </summary>
        public EbXmlDirective Directive { get; set; }

        public string Action { get; protected set; }
        public string Service { get; protected set; }
        public string ServiceType { get; protected set; }
        public string SenderRole { get; protected set; }
        public string ReceiverRole { get; protected set; }
        public string ProcessName { get; private set; }
        public MessageInfoEbxml Info { get; protected set; }
        protected abstract MessageInfoEbxml DefaultInfo { get; }
        public Lambda.Collections.Generic.Set<enumMessageTransform> MessageTransforms { get; private set; }

        /// <summary>
        /// Directive must be set before calling this, or the first access throws
        /// NullReferenceException. Each Directive field that is unset, default or PerMessage falls
        /// back to the matching DefaultInfo value.
        /// </summary>
        protected void SetEbXmlMessageInfoForEnveloping()
        {
            Info.IsSigned = Directive.isNonRepudiationRequired != null
                                ? Directive.isNonRepudiationRequired.Value
                                : DefaultInfo.IsSigned;
            // The enum default means the directive does not specify confidentiality. Only
            // Persistent and TransientAndPersistent turn on encryption, and any other set value
            // turns it off.
            if (Directive.isConfidential == default(enumEbXmlPersistanceLevel))
            {
                Info.IsEncrypted = DefaultInfo.IsEncrypted;
            }
            else
            {
                Info.IsEncrypted = Directive.isConfidential == enumEbXmlPersistanceLevel.Persistent || Directive.isConfidential == enumEbXmlPersistanceLevel.TransientAndPersistent;
            }

            // PerMessage is treated like unset here, so the per-process default decides.
            if (Directive.duplicateElimination == default(enumEbXmlperMessageCharacteristics) || Directive.duplicateElimination == enumEbXmlperMessageCharacteristics.PerMessage)
            {
                Info.IsDuplicateElimination = DefaultInfo.IsDuplicateElimination;
            }
            else
            {
                Info.IsDuplicateElimination = Directive.duplicateElimination == enumEbXmlperMessageCharacteristics.Always ? true : false;
            }

            if (Directive.ackRequested == default(enumEbXmlperMessageCharacteristics) || Directive.ackRequested == enumEbXmlperMessageCharacteristics.PerMessage)
            {
                Info.IsRequestAcknowledgement = DefaultInfo.IsRequestAcknowledgement;
            }
            else
            {
                Info.IsRequestAcknowledgement = Directive.ackRequested == enumEbXmlperMessageCharacteristics.Always ? true : false;
            }

            // The signed acknowledgement request follows ackSignatureRequested when enveloping.
            // Always or Never force the value, and anything else uses the
            // default.
            if (Directive.ackSignatureRequested == enumEbXmlperMessageCharacteristics.Always)
            {
                Info.IsRequestSignedAcknowledgement = true;
            }
            else if (Directive.ackSignatureRequested == enumEbXmlperMessageCharacteristics.Never)
            {
                Info.IsRequestSignedAcknowledgement = false;
            }
            else
            {
                Info.IsRequestSignedAcknowledgement = DefaultInfo.IsRequestSignedAcknowledgement;
            }

            if (Directive.Retries != null)
            {
                Info.MaxNumberRetries = Directive.Retries.Value;
            }
            else
            {
                Info.MaxNumberRetries = DefaultInfo.MaxNumberRetries;
            }
            if (Directive.RetryInterval != null)
            {
                // Fractional seconds are dropped by the cast. For example, 12 hours becomes 43200.
                Info.RetryWaitTimeSeconds = (int)Directive.RetryInterval.Value.TotalSeconds;
            }
            else
            {
                Info.RetryWaitTimeSeconds = DefaultInfo.RetryWaitTimeSeconds;
            }
        }

        /// <summary>
        ///     Will verify that the envelope is setup in accordance to the CPA for the process description.
        ///     <remarks>
        ///         This exception is special. Instead of returning a SOAP FAULT this exception will generate an ebXmlErrorList.
        ///         UpQ has not received a ReceivedEbXmlResponse, this could be an error in the EbXml envelope as defined in
        ///         standard NIH 1118:1999 or in the CPA.
        ///     </remarks>
        /// </summary>
        /// <param name="parser">Parser for the envelope to verify.</param>
        /// <returns>True if the envelopes properties are in accordance with the government tjenesteportal CPA.</returns>
        /// <exception cref="EbXmlErrorListException">Thrown if one of the properties of the envelope is not in accordance with the CPA.</exception>
        public MessageInfoEbxml Validate(EbXmlParser parser)
        {
            // Only EbxmlCPPAException is translated here. EbXmlErrorListException thrown by
            // VerifyField passes through unchanged.
            try
            {
                return ValidateInternal(parser);
            }
            catch (EbxmlCPPAException e)
            {
                //Creating and error object respresenting this exception.
                string description = e.Message;
                enumEbxmlCPPAExceptionErrorType errorType = e.ErrorType;
                EbXmlError ebXmlError;
                // Action mismatches point the error at the Action element. Every other CPPA error
                // type points at the whole MessageHeader.
                if (errorType == enumEbxmlCPPAExceptionErrorType.ACTION)
                {
                    ebXmlError = new EbXmlError(enumEbXmlErrorCode.Inconsistent,
                                                description,
                                                parser.GetXElement(EbXmlEnvelopeObject.Action));
                }
                else
                {
                    ebXmlError = new EbXmlError(enumEbXmlErrorCode.Inconsistent,
                                                description,
                                                parser.GetXElement(EbXmlEnvelopeObject.MessageHeader));
                }
                // Throw an exception representing this error.

                throw new EbXmlErrorListException(description, ebXmlError, e);
            }
        }

        protected void SetupForEnveloping()
        {
            SetEbXmlMessageInfoForEnveloping();
        }

        /// <summary>
        ///     Will verify that the envelope is setup in accordance to the CPA for the process description.
        ///     <remarks>
        ///     This exception is special. Instead of returning a SOAP FAULT this exception will generate an ebXmlErrorList.
        ///     UpQ has not received a ReceivedEbXmlResponse, this could be an error in the EbXml envelope as defined in standard NIH 1118:1999 or in the CPA.
        ///     </remarks>
        /// </summary>
        /// <param name="parser">Parser for the envelope to verify.</param>
        /// <returns>True if the envelopes properties are in accordance with the government tjenesteportal CPA.</returns>
        /// <exception cref="EbXmlErrorListException">Thrown if one of the properties of the envelope is not in accordance with the CPA.</exception>
        private MessageInfoEbxml ValidateInternal(EbXmlParser parser)
        {
            // Directive must be set first. The constructor that takes an incoming envelope does
            // this, but the one that takes only a log does not.
            log.Info("Going to verify that the ebxml envelope is in accordance with the partner agreement CPA.");
            EbXmlEnvelopeIncoming envelopeInfo = parser.EbXmlEnvelopeInfo;
            // Validate and set fields
            Info.IsRequestAcknowledgement = VerifyField(parser,
                                            Directive.ackRequested,
                                            envelopeInfo.RequestAcknowledgement,
                                            EbXmlEnvelopeObject.AckRequested,
                                            DefaultInfo.IsRequestAcknowledgement);
            Info.IsRequestSignedAcknowledgement = VerifyField(parser,
                                            Directive.ackSignatureRequested,
                                            envelopeInfo.RequestSignedAcknowledgement,
                                            EbXmlEnvelopeObject.SignedAckRequested,
                                            DefaultInfo.IsRequestSignedAcknowledgement);
            Info.IsDuplicateElimination = VerifyField(parser,
                                            Directive.duplicateElimination,
                                            envelopeInfo.EnableDuplicateElimination,
                                            EbXmlEnvelopeObject.DuplicateElimination,
                                            DefaultInfo.IsDuplicateElimination);
            // If we have a Receipt or Error we don't need to perform the checks.
            if (envelopeInfo.IsError || (envelopeInfo.IsSOAPFault))
            {
                Info.IsSigned = false;
            }
            else if (Directive.isNonRepudiationRequired != null && Directive.isNonRepudiationRequired.Value)
            {
                Info.IsSigned = VerifyField(parser,
                                            true,
                                         !(parser.Signature == null),
                                         EbXmlEnvelopeObject.Signature);
            }
            else
            {
                // When signing is not required, the actual presence of a signature is recorded
                // instead of a required value.
                Info.IsSigned = !(parser.Signature == null);
            }
            //Check confidential
            if (Directive.isConfidential == default(enumEbXmlPersistanceLevel))
            {
                Info.IsEncrypted = DefaultInfo.IsEncrypted;
            }
            else
            {
                Info.IsEncrypted = Directive.isConfidential == enumEbXmlPersistanceLevel.Persistent || Directive.isConfidential == enumEbXmlPersistanceLevel.TransientAndPersistent;
            }

            if (Directive.Retries != null)
            {
                Info.MaxNumberRetries = Directive.Retries.Value;
            }
            else
            {
                Info.MaxNumberRetries = DefaultInfo.MaxNumberRetries;
            }
            if (Directive.RetryInterval != null)
            {
                Info.RetryWaitTimeSeconds = (int)Directive.RetryInterval.Value.TotalSeconds;
            }
            else
            {
                Info.RetryWaitTimeSeconds = DefaultInfo.RetryWaitTimeSeconds;
            }
            log.Info("Envelope is in accordance with the CPA.");
            return Info;
        }

        /// <summary>
        /// Shorthand method for verifying that a envelope value and the expected value matches. Will throw a EbXmlErrorListException on a mismatch.
        /// Will simply return the expected value if there is a match between the envelope and the expected value.
        /// </summary>
        /// <param name="parser">Parser used for getting the value to check down the EbXmlErrorListException.</param>
        /// <param name="characteristics">The expected value to check against.</param>
        /// <param name="inEnvelope">The value in the envelope.</param>
        /// <param name="xmlObject">The element to sent back if the values does not match. Used for error notification.</param>
        /// <param name="ifUnknown">Value to set if characteristics isn't set or is unknown.</param>
        /// <returns>If all goes ok: Will return the expected value.</returns>
        /// <exception cref="EbXmlErrorListException">Thrown if the values does not match. Indicating that the envelope is not in accordance with the expected value(CPP/CPA).</exception>
        protected static bool VerifyField(EbXmlParser parser, enumEbXmlperMessageCharacteristics characteristics, bool inEnvelope, EbXmlEnvelopeObject xmlObject, bool ifUnknown)
        {
            // Always or Never enforce the value and throw on a mismatch. Unknown returns
            // ifUnknown. PerMessage and any other value accept whatever is in the envelope.
            switch (characteristics)
            {
                case enumEbXmlperMessageCharacteristics.Always:
                    if (!inEnvelope)
                    {
                        var description = String.Format(ErrorTemplate, xmlObject, true, false);
                        var ebXmlError = new EbXmlError(enumEbXmlErrorCode.Inconsistent,
                                                        description,
                                                        parser.GetXElement(xmlObject));
                        // Throw an exception representing this error.
                        throw new EbXmlErrorListException(description, ebXmlError);
                    }
                    return true;
                case enumEbXmlperMessageCharacteristics.Never:
                    if (inEnvelope)
                    {
                        var description = String.Format(ErrorTemplate, xmlObject, false, true);
                        var ebXmlError = new EbXmlError(enumEbXmlErrorCode.Inconsistent,
                                                        description,
                                                        parser.GetXElement(xmlObject));
                        // Throw an exception representing this error.
                        throw new EbXmlErrorListException(description, ebXmlError);
                    }
                    return false;
                case enumEbXmlperMessageCharacteristics.Unknown:
                    return ifUnknown;
                default:
                    return inEnvelope;
            }
        }

        /// <summary>
        /// Shorthand method for verifying that a envelope value and the expected value matches. Will throw a EbXmlErrorListException on a mismatch.
        /// Will simply return the expected value if there is a match between the envelope and the expected value.
        /// </summary>
        /// <param name="parser">Parser used for getting the value to check down the EbXmlErrorListException.</param>
        /// <param name="expectedValue">The expected value to check against.</param>
        /// <param name="inEnvelope">The value in the envelope.</param>
        /// <param name="xmlObject">The element to sent back if the values does not match. Used for error notification.</param>
        /// <returns></returns>
        /// <exception cref="EbXmlErrorListException">Thrown if the values does not match. Indicating that the envelope is not in accordance with the expected value(CPP/CPA).</exception>
        protected static bool VerifyField(EbXmlParser parser, bool expectedValue, bool inEnvelope, EbXmlEnvelopeObject xmlObject)
        {
            // Expected and actual bools go into the template, for example "Expected (True), actual
            // (False)".
            if (expectedValue != inEnvelope)
            {
                var description = String.Format(ErrorTemplate, xmlObject, expectedValue, inEnvelope);
                var ebXmlError = new EbXmlError(enumEbXmlErrorCode.Inconsistent,
                                                description,
                                                parser.GetXElement(xmlObject));
                // Throw an exception representing this error.
                throw new EbXmlErrorListException(description, ebXmlError);
            }
            return expectedValue;
        }
    }
}
