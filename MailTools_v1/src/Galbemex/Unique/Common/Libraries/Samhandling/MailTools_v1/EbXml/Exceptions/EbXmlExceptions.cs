/*
 * Defines exceptions that mark a failure needing a negative transport receipt and can turn
 * themselves into ebXML receipts. The base class sets SendReceipt to true on construction and
 * leaves building the receipt list to subclasses. The ebXML subclass gets one receipt from
 * GenerateReceiptInternal, stores it in Receipt and wraps it in a list. GenerateReceipt must run
 * before CreateReceiptList; otherwise the list is null.
 */
using System;
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml.Exceptions
{
    public abstract class SendNegativeTransportReceiptException : Exception
    {
        protected SendNegativeTransportReceiptException(string message, Exception innerException) : base(message, innerException)
        {
            this.SendReceipt = true;
        }
        /// <summary>
        /// Chains to the two-argument constructor with a null inner exception, so SendReceipt
        /// starts as true here as well.
        /// </summary>
        protected SendNegativeTransportReceiptException(string message) : this(message, null) { }
        public abstract List<EbXmlReceipt> CreateReceiptList(ILog log);

        /// <summary>
        /// Holds a value if the system should send back a retunr receipt. Default value is true.
        /// </summary>
        public bool SendReceipt { get; set; }
    }

    public abstract class EbXmlException : SendNegativeTransportReceiptException
    {
        protected EbXmlException(string message, Exception innerException) : base(message, innerException) { }
        protected abstract EbXmlReceipt GenerateReceiptInternal(int receiptForMessageId, IEnvelopedMessage originalEnvelope, IEnvelopeOverrides ebXmlReceiptOverrides, ILog log);
        /// <summary>
        /// Only GenerateReceipt assigns this, because the setter is private.
        /// </summary>
        protected EbXmlReceipt Receipt { get; private set; }
        public void GenerateReceipt(int receiptForMessageId, IEnvelopedMessage originalEnvelope, IEnvelopeOverrides ebXmlReceiptOverrides, ILog log)
        {
            try
            {
                Receipt = GenerateReceiptInternal(receiptForMessageId, originalEnvelope, ebXmlReceiptOverrides, log);
            }
            catch (Exception e)
            {
                // The error is logged and swallowed, so the assignment above is skipped and
                // Receipt keeps its earlier value.
                log.Error(string.Format("Exception while trying to generate an ebxml receipt.\r\n{0}", e), null);
            }
        }
        public override List<EbXmlReceipt> CreateReceiptList(ILog log) 
        {
            // Returns null rather than an empty list when no receipt was ever generated or
            // generation failed.
            if (Receipt == null)
                return null;
            return new List<EbXmlReceipt>() { Receipt };
        }
    }

}
