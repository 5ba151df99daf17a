using System;
using www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml
{
    /// <summary>
    /// Object defining rules for sending EBXML messages
    /// </summary>
    /// <remarks>
    /// It is often best to set these values to null and use defaults from the CPA. 
    /// </remarks>
    public class EbXmlDirective
    {
        #region Security

        /// <summary>
        /// If true, the entire envelope is signed
        /// </summary>
        public bool? isNonRepudiationRequired;

        /// <summary>
        /// If true, a receipt of the parts being transffered must be sent back from the recipient to sender
        /// </summary>
        public bool? isNonRepudiationReceiptRequired;

        /// <summary>
        /// If true, the payload (not the entire envelope) is encrypted using the recipients public key. The recipient will then need to use their private key to decrypt the payload
        /// </summary>
        public enumEbXmlPersistanceLevel isConfidential;

        /// <summary>
        /// The nullable fields use null to mean "take the value from the CPA". The enum fields have
        /// no null and so always carry a value.
        /// </summary>
        public enumEbXmlPersistanceLevel isAuthenticated;

        /// <summary>
        /// When set to true the message will not be sent unless an authorization structure it present. Usable when authentication tokens is involved.
        /// </summary>
        public bool? isAuthorizationRequired;

        /// <summary>
        /// use to ensure that the message is not modified in transit. Uses a digest or hash over the message.
        /// </summary>
        public enumEbXmlPersistanceLevel isTamperProof;

        /// <summary>
        /// Should be set to true when incoming messages needs to be parsed and validated by the RM layer before delivery to the MS layer
        /// </summary>
        public bool? isIntelligibleCheckRequired;

        #endregion

        /// <summary>
        /// Tell if acknowledgment should be requested
        /// </summary>
        public enumEbXmlperMessageCharacteristics ackRequested;

        /// <summary>
        /// Tell if signed acknowledgment should be requested
        /// </summary>
        public enumEbXmlperMessageCharacteristics ackSignatureRequested;
        
        /// <summary>
        /// If true the message should be checked for duplicates on the receiving side.
        /// </summary>
        public enumEbXmlperMessageCharacteristics duplicateElimination;

        /// <summary>
        /// Null means the CPA default is used for retry count and interval.
        /// </summary>
        public int? Retries;
        public TimeSpan? RetryInterval;
    }
}
