using System;
using System.IO;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel.XmlClasses;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel
{
    public class FenrerelSMSReceipt : FenrerelMessage
    {
        #region Properties

        public Guid MessageId { get; set; }

        public string ReceiverCellphone { get; set; }

        public FenrerelSMSReceiptStatus Status { get; set; }

        /// <summary>
        /// Description of status - can be null if no description given.
        /// </summary>
        public string StatusMessage { get; set; }

        public override FenrerelMessageType FenrerelMessageType
        {
            get { return FenrerelMessageType.SMSReceipt; }
        }
        #endregion

        public FenrerelSMSReceipt()
        {
        }

        /// <summary>
        /// Perform deserialization from the specified stream.
        /// </summary>
        public FenrerelSMSReceipt(Stream xmlStream) : this(new FenrerelHandler(xmlStream, true))
        {
        }

        /// <summary>
        /// Reads through locals because properties cannot be passed as out arguments.
        /// </summary>
        internal FenrerelSMSReceipt(FenrerelHandler handler)
        {
            Guid messageId;
            string receiverCellphone, statusMessage;
            FenrerelSMSReceiptStatus status;

            // The status comes back already mapped to FenrerelSMSReceiptStatus; StatusMessage may
            // be null when the receipt has no description.
            handler.GetSmsReceiptBody(out messageId, out receiverCellphone, out status, out statusMessage);

            MessageId = messageId;
            ReceiverCellphone = receiverCellphone;
            Status = status;
            StatusMessage = statusMessage;
        }
    }
}
