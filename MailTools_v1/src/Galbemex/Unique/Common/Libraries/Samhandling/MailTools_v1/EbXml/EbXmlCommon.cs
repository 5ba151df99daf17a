using System.Collections.Generic;
using System.Security.Cryptography.X509Certificates;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml
{
    #region Interfaces

    /// <summary>
    /// Interface implemented by an object that overrides generic functionality in the CPA/CPP
    /// Helper classes. One such override could retreive the default values for connecting to a
    /// server via an IMailClient (in the ClientV2 = ASPxxx)
    /// </summary>
    public interface IEnvelopeOverrides
    {
        /// <summary>
        /// Implementations return the distinguished-name type and value through out parameters, so
        /// both must be assigned on every path, even when the certificate gives nothing usable.
        /// </summary>
        void GetDN(EbXmlEnvelopeOutgoing eo, X509Certificate2 cert, out  string DNTypeStr, out  string DNValueStr);
        /// <summary>
        /// Same out-parameter rule as GetDN, but for the certificate's common name.
        /// </summary>
        void GetCN(EbXmlEnvelopeOutgoing eo, System.Security.Cryptography.X509Certificates.X509Certificate2 cert, out string CNTypeStr, out string CNValueStr);
        /// <summary>
        /// The input list is only read here, while output is a new list the implementation must
        /// always assign.
        /// </summary>
        void TranslatePartyIds(EbXmlEnvelopeOutgoing eo, IList<EbXmlIdent> input, out List<EbXmlIdent> output);
    }

    #endregion

    #region Enums

    /// <summary>
    /// UNKNOWN is zero, so an unset error type defaults to it.
    /// </summary>
    public enum enumEbxmlCPPAExceptionErrorType { UNKNOWN = 0, ROLE_SERVICE = 1, ACTION = 2 }


    /// <summary>
    /// The enum enumMessageTransform includes codes for message transformation types available in Ebxml.
    /// 
    /// </summary>
    public enum enumMessageTransform
    {
        /// <summary>
        /// CompressWithGZip is used when the message data is compressed using gzip and the transformUUID is
        /// urn:oasis:names:tc:ebxml-msg:transform:http://www.gzip.org/zlib/rfc-gzip.html
        /// </summary>
        CompressWithGZip = 1,
        /// <summary>
        /// SignMsgHead is used when the message is signed using the message header, and the transformUUID is
        /// urn:oasis:names:tc:ebxml-msg:transform:signed-message-head
        /// </summary>
        SignMsgHead = 2,
        /// <summary>
        /// CompressWithPKZIP is used when the message data is compressed using pkzip and the transformUUID is
        /// urn:oasis:names:tc:ebxml-msg:transform:pkzip
        /// </summary>
        CompressWithPKZip = 3,
        // Transforms named by the process descriptions that no enveloper applies.
        Public = 4,
        Base64 = 5
    }

    /// <summary>
    /// Unknown is zero, so a default value reads as unset rather than as Never.
    /// </summary>
    public enum enumEbXmlperMessageCharacteristics { Unknown = 0, Always = 1, Never = 2, PerMessage = 3 }

    /// <summary>
    /// EbXML Error Code is a fixed set of error codes.
    /// </summary>
    public enum enumEbXmlErrorCode { ValueNotRecognized = 0, NotSupported, Inconsistent, OtherXml, DeliveryFailure, TimeToLiveExpired, SecurityFailure, MimeProblem, Unknown }
 
    /// <summary>
    /// enumEbXmlErrorLevel is either error or warning.
    /// </summary>
    public enum enumEbXmlErrorLevel { Warning, Error }

    /// <summary>
    /// Unknown is zero and the later members count up from it, so persisting these as numbers
    /// depends on keeping this order.
    /// </summary>
    public enum enumEbXmlPersistanceLevel { Unknown = 0, None, Transient, Persistent, TransientAndPersistent }

    #endregion

}
