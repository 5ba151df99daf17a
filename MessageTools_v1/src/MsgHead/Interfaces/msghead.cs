/*
 * Declares the contract for a handler that reads and builds MsgHead messages, combining business
 * signing with X.509 certificates, paired Get and Add methods for message info, communication
 * method, documents, referenced documents, other receivers, patient reports and XML payloads, and
 * Target methods that select an element. It also declares an internal interface through which XML
 * classes expose their ComMethod value.
 */
using System;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.AppRec.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.Interfaces
{
    /// <summary>
    /// Defines the interface for an object that can be used for handling MsgHead messages.
    /// </summary>
    public interface IMsgHeadHandler : IMessageHandler, IKithMessage, ICompleteMessage, IAppRecSupport
    {
        #region business signing

        /// <summary>
        /// Takes the signing certificate from the caller, whereas SignUsingSmartCard takes no
        /// certificate argument.
        /// </summary>
        void Sign(System.Security.Cryptography.X509Certificates.X509Certificate2 signCert);

        bool IsSigned { get; }

        /// <summary>
        /// Verification is checked against a caller-supplied certificate and reported as a bool,
        /// not thrown.
        /// </summary>
        bool VerifySignature(System.Security.Cryptography.X509Certificates.X509Certificate2 signCert);

        void SignUsingSmartCard();

        #endregion business signing

        /// <summary>
        /// The generation date comes back as a non-nullable DateTime, unlike the nullable dates
        /// returned by GetDocument and GetRefDoc.
        /// </summary>
        void GetMsgInfo(out string type, out string MIGversion, out DateTime genDate, out string msgId, out string processingStatus, out string reqPriority, out string ack, out string refToParent, out string refToConversation);
        /// <summary>
        /// Takes no message id or generation date; AddMsgInfoWithMsgIdTarget is the overload that
        /// lets the caller supply both.
        /// </summary>
        void AddMsgInfoTarget(string type, string processingStatus, string reqPriority, string ack, string refToParent, string refToConversation);
        void AddMsgInfoWithMsgIdTarget(string msgId, DateTime genDate, string type, string processingStatus, string reqPriority, string ack, string refToParent, string refToConversation);
        void GetComMethod(out string comMethod);
        void AddComMethod(string comMethod);
        void GetDocument(out string contentType, out string contentDescription, out string contentCategory, out string consent, out string annotation, out DateTime? fromDate, out DateTime? toDate, out string oidRef, out string enquiryRefId);
        void AddDocumentTarget(string contentType, string contentDescription, string contentCategory, string consent, string annotation, DateTime? fromDate, DateTime? toDate, string oidRef, string enquiryRefId);
        void GetRefDoc(out DateTime? issueDate, out string msgType, out string documentId, out string mimeType, out string description, out string compression, out string fileReference);
        void TargetRefDoc();
        void AddRefDocTarget(DateTime? issueDate, string msgType, string documentId, string mimeType, string description, string compression, string fileReference);
        /// <summary>
        /// Payloads are passed as in-memory streams, both when added and when read back.
        /// </summary>
        void AddPayload(System.IO.MemoryStream xmlPayloadStream);
        int PayloadCount { get; }
        /// <summary>
        /// The index is read against PayloadCount; GetPayload instead returns a single stream with
        /// no index.
        /// </summary>
        void GetPayloadAtIndex(int index, out System.IO.MemoryStream payload);
        void GetPayload(out System.IO.MemoryStream xmlPayloadStream);
        void GetOtherReceiver(out string role, out bool isOrganisation, out bool isPatient, out bool isPerson, out bool isHCP);
        void AddOtherReceiverTarget(string role);
        void GetPatientReport(out string documentConnection, out string caseNo);
        void AddPatientReport(string documentConnection, string caseNo);
        void TargetMsgHead();
        void TargetMsgInfo();
        void TargetSender();
        void TargetReceiver();
        /// <summary>
        /// The TargetNext methods return bool, while the plain Target methods above return nothing.
        /// </summary>
        bool TargetNextOtherReceiver();
        bool TargetNextDocument();
        bool TargetNextPatientReport();
    }
}

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

    /// <summary>
    /// Lets code read or replace the ComMethod value on any XML class that implements it, without
    /// knowing its concrete type.
    /// </summary>
    internal interface IComMethodParent
    {
        CS ComMethod { get; set; }
    }
}
