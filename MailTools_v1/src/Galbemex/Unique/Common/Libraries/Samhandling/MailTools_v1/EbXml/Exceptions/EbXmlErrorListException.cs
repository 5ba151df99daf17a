using System;
using System.Collections.Generic;
using Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml;
using Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml.Exceptions
{
    /// <summary>
    ///     The EbXmlException is special. Instead of returning a SOAP FAULT this exception will generate an ebXmlErrorList.
    ///     This exception class should be well suited for notifying business logic
    ///     errors as it can contain many EbXmlError. The templates that should create this exception should include the same
    ///     comment:
    ///     "This exception is special. Instead of returning a SOAP FAULT this exception will generate an ebXmlErrorList. UpQ
    ///     has not received a ReceivedEbXmlResponse, this could be an error in the EbXml envelope as defined in standard NIH
    ///     1118:1999 or in the CPA."
    /// </summary>
    public class EbXmlErrorListException : EbXmlException
    {
        /// <summary>
        /// Holds the errors that go into the generated error list. Both constructors put exactly
        /// one error in it, and nothing shown adds more.
        /// </summary>
        private readonly List<EbXmlError> _errorList;

        /// <summary>
        ///     Create an instance of exception. The instance will have an errorList with one error.
        /// </summary>
        /// <param name="message">Message for the exception.</param>
        /// <param name="error">Error that the receipt will include.</param>
        /// <param name="innerException">Exception that caused the EbXmlException.</param>
        public EbXmlErrorListException(string message, EbXmlError error, Exception innerException)
            : base(message, innerException)
        {
            // The list is built here so it is never null, even when the caller passes a null
            // error.
            _errorList = new List<EbXmlError>();
            _errorList.Add(error);
        }

        /// <summary>
        ///     Create an instance of exception. The instance will have an errorList with one error.
        /// </summary>
        /// <param name="message">Message for the exception.</param>
        /// <param name="error">Error that the receipt will include.</param>
        public EbXmlErrorListException(string message, EbXmlError error) : this(message, error, null)
        {
        }

        /// <summary>
        /// See <see cref="EbXmlException"/>.GenerateReceiptInternal.
        /// </summary>
        /// <param name="receiptForMessageId">ID of the message that the receipt should be generated in response to.</param>
        /// <param name="originalEnvelope">Original envelope to generate the receipt in response to.</param>
        /// <param name="ebXmlReceiptOverrides">Callback for overrides of standard EbXml values set by the EbXmlCreator.</param>
        /// <param name="log">Log in which to log the process.</param>
        /// <returns>The receipt with the message, its id, the response message and a description for users of the eBox.</returns>
        protected override EbXmlReceipt GenerateReceiptInternal(int receiptForMessageId, IEnvelopedMessage originalEnvelope, IEnvelopeOverrides ebXmlReceiptOverrides, ILog log)
        {
            // Any failure here, including a missing envelope, is logged and turned into a null
            // return instead of an exception. Callers have to check the receipt for null.
            try
            {
                if (originalEnvelope == null)
                {
                    // This is thrown inside the try, so it ends up as a logged error and a null
                    // receipt rather than reaching the caller.
                    throw new Exception("No message to generate receipt in response to available.");
                }

                //generate message
                ByteArrayStream receiptXml;
                // The error list is a new message, so it gets a fresh id. The original message is
                // referred to through receiptForMessageId and the original envelope.
                var messageId = Guid.NewGuid().ToString(); //new message id to receipt
                var receiptMessage = EbXmlCreator.CreateErrorList(messageId, originalEnvelope, _errorList, ebXmlReceiptOverrides, log, out receiptXml);

                //generate receipt object
                var ebXmlReceipt = new EbXmlReceipt
                {
                    ReceiptForMessageId = receiptForMessageId,
                    MessageType = "EBXML_ERROR_LIST"
                };
                // The serialized MIME is copied into a ByteArrayStream before the source stream is
                // disposed. The position is then reset so readers start at the beginning.
                using (var receiptStream = receiptMessage.WriteToArray())
                {
                    ebXmlReceipt.ReceiptMime = ByteArrayStream.ReadFromStream(receiptStream);
                    ebXmlReceipt.ReceiptMime.Position = 0;
                }
                // The envelope info is read back from the receipt just built, without validation,
                // so the stored info matches what is actually sent.
                ebXmlReceipt.ReceiptEnvelopeInfo = EbXmlParser.GetOutgoingEnvelopeNoValidation(receiptMessage, log);
                ebXmlReceipt.ReceiptXml = receiptXml;
                // Set the position to 0 to make sure it can be read.
                ebXmlReceipt.ReceiptXml.Position = 0;

                // This branch can only be reached if the list was emptied elsewhere, because the
                // constructors always add one entry.
                if (_errorList == null || _errorList.Count == 0)
                {
                    ebXmlReceipt.ReceiptLogDescription = "No EbXmlError elements available in error list.";
                }
                else
                {
                    // Each error becomes a code line, a description line and a blank line. For
                    // example, code Inconsistent with text "X" gives "Error code (Inconsistent)",
                    // then "X", then a blank line.
                    var descriptionForClientCode = new System.Text.StringBuilder();
                    foreach (var error in _errorList)
                    {
                        descriptionForClientCode.AppendLine(String.Format("Error code ({0})", error.Code));
                        descriptionForClientCode.AppendLine(error.Description);
                        descriptionForClientCode.AppendLine();
                    }

                    // TrimEnd removes the blank line and newline left after the last error.
                    ebXmlReceipt.ReceiptLogDescription = descriptionForClientCode.ToString().TrimEnd();
                }

                return ebXmlReceipt;
            }
            catch (Exception e)
            {
                log.Error("Failed to generate a negative ebxml receipt.", e);
                return null;
            }
        }
    }
}
