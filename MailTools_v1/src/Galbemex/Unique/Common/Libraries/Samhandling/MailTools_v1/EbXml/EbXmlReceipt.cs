using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml
{
    /// <summary>
    /// This class represents an EBXML message of the type receipt
    /// </summary>
    public class EbXmlReceipt
    {
        /// <summary>
        /// Id of MessageOut that this message is a receipt for
        /// </summary>
        public int ReceiptForMessageId { get; set; }

        /// <summary>
        /// Plain data for a built receipt, covering the MIME form, the XML form and its envelope.
        /// </summary>
        public string MessageType { get; set; }

        /// <summary>
        /// Mime-message with receipt
        /// </summary>
        public ByteArrayStream ReceiptMime { get; set; }

        /// <summary>
        /// Envelope for Ebxml mime-message of receipt
        /// </summary>
        public EbXmlEnvelopeOutgoing ReceiptEnvelopeInfo { get; set; }

        public ByteArrayStream ReceiptXml { get; set; }

        public string ReceiptLogDescription { get; set; }
    }
}
