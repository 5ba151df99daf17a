/*
 * Plain data holders passed between the server's message-handling steps: an enveloped message as
 * received, the payload and receipts taken from it, and application receipts. They hold no logic,
 * so any field stays null or default unless the code that fills it sets it.
 */
namespace Galbemex.Samhandling.Link.LinkServer.ServerCommon {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using Galbemex.Samhandling.Link.LinkBusiness.Classes;
    using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

    public class EnvelopedMessage {
        public DateTime ReceivedTime;
        public Stream Message;
        public enumEnvelopeType EnvelopeType;
    }

    public class WexEnvelopedMessage : EnvelopedMessage {
        public string Filename;
        public string RecipientEmail;
    }

    public class PayloadMessage {
        public Stream Body;
        public List<ULMessageStoreAttachment> Attachments;
        public ULMessageInfoMessageDetail PayloadDetail;
    }
    /// <summary>
    /// The application receipt and SMS receipt helpers set only Receipt and leave ReceiptXml null.
    /// </summary>
    public class ReceiptMessage {
        public ByteArrayStream ReceiptXml;
        public ULMessageReceipt Receipt;
        public List<ULMessageInfoSatellite> ReceiptSatellites;
    }

    public class ApplicationReceipt {
        public string MessageType;
        public ByteArrayStream Message;
    }

    public class DeenvelopedMessage {
        public string MessageUUID;
        public bool StopProcessing;
        public PayloadMessage PayloadMessage;
        public List<ReceiptMessage> receivedTransportReceipts;
        public List<ReceiptMessage> TransportReceiptsToSend;
    }
}
