using System;
using System.IO;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml.Exceptions
{
    /// <summary>
    ///     Unlike EbXmlErrorListException, this exception returns a SOAP FAULT instead of generating an ebXmlErrorList.
    ///     This exception class should be well suited for errors related to parsing
    ///     and handling the messages (when processing received messages). The templates that should create this exception
    ///     should include the same comment:
    ///     "This exception is special. Instead of generating an ebXmlErrorList this exception will return a SOAP FAULT. UpQ
    ///     has not received a ReceivedEbXmlResponse, this could be an error in the EbXml envelope as defined in standard NIH
    ///     1118:1999 or in the CPA."
    ///     Semi-structured fault detail data can be constructed using this class.
    /// </summary>
    public class EbXmlSOAPFaultException : EbXmlException
    {
        /// <summary>
        /// The single fault carried by this exception. Only FaultString is set here, and everything
        /// else keeps the SOAPFault defaults.
        /// </summary>
        private readonly SOAPFault _soapFault;

        /// <summary>
        ///     Create an instance of exception. The instance will have one SOAP fault.
        /// </summary>
        /// <param name="message">Message for the exception.</param>
        /// <param name="faultString">The soap fault string that the receipt will include.</param>
        /// <param name="innerException">Exception that caused the EbXmlException.</param>
        public EbXmlSOAPFaultException(string message, string faultString, Exception innerException)
            : base(message, innerException)
        {
            _soapFault = new SOAPFault();
            _soapFault.FaultString = faultString;
        }

        /// <summary>
        ///     Create an instance of exception. The instance will have one SOAP fault.
        /// </summary>
        /// <param name="message">Message for the exception.</param>
        /// <param name="faultString">The soap fault string that the receipt will include.</param>
        public EbXmlSOAPFaultException(string message, string faultString) : this(message, faultString, null)
        {
        }

        /// <summary>
        /// See <see cref="EbXmlException"/>.GenerateReceiptInternal.
        /// </summary>
        /// <returns>The receipt with the message, its id, the response message and a description for users of the eBox.</returns>
        protected override EbXmlReceipt GenerateReceiptInternal(int receiptForMessageId, IEnvelopedMessage originalEnvelope, IEnvelopeOverrides ebXmlReceiptOverrides, ILog log)
        {
            // Unlike the error list variant, this method has no try/catch, so a missing envelope
            // or a creator failure reaches the caller as an exception.
            if (originalEnvelope == null)
            {
                throw new Exception("No message to generate receipt in response to available.");
            }

            //generate message
            ByteArrayStream receiptXml;
            var receiptMessage = EbXmlCreator.CreateSOAPFault(originalEnvelope, _soapFault, ebXmlReceiptOverrides, log, out receiptXml);

            //generate object
            var ebXmlReceipt = new EbXmlReceipt
            {
                ReceiptForMessageId = receiptForMessageId,
                MessageType = "SOAP_FAULT"
            };
            // The MIME is copied out before the stream is disposed, and its position is reset so
            // it can be read. ReceiptXml keeps whatever position the creator left it at.
            using (Stream receiptStream = receiptMessage.WriteToArray())
            {
                ebXmlReceipt.ReceiptMime = ByteArrayStream.ReadFromStream(receiptStream);
                ebXmlReceipt.ReceiptMime.Position = 0;
            }
            // ReceiptEnvelopeInfo and ReceiptLogDescription are not set for SOAP fault receipts.
            ebXmlReceipt.ReceiptXml = receiptXml;
            return ebXmlReceipt;
        }
    }
}
