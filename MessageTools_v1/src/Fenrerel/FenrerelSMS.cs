/*
 * Represents an outgoing SMS request that is either read from an XML stream or built from its
 * properties and then turned into a FenrerelHandler message. The stream constructor wraps the
 * stream in a FenrerelHandler and chains to the handler constructor, which fills all four fields
 * from the SMS request body. GetMessage works the other way, copying the fields into a new handler
 * that has a fixed sender and receiver.
 */
using System;
using System.IO;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Fenrerel
{
    public class FenrerelSMS : FenrerelMessage
    {
        #region Private fields
        /// <summary>
        /// Starts as a fresh Guid so that a message built with the default constructor already has
        /// an id. The handler constructor replaces it with the id read from the body.
        /// </summary>
        private Guid _messageId = Guid.NewGuid();
        private string _receiverCellphone;
        private string _message;
        private string _senderName;
        #endregion

        public FenrerelSMS()
        {
        }

        /// <summary>
        /// Perform deserialization from the specified stream.
        /// </summary>
        public FenrerelSMS(Stream xmlStream) : this(new FenrerelHandler(xmlStream, true))
        {
        }

        internal FenrerelSMS(FenrerelHandler handler)
        {
            handler.GetSmsRequestBody(out _receiverCellphone, out _message, out _messageId, out _senderName);
        }

        public override FenrerelMessageType FenrerelMessageType
        {
            get { return FenrerelMessageType.SMS; }
        }

        public string ReceiverCellphone
        {
            get { return _receiverCellphone; }
            set { _receiverCellphone = value; }
        }

        public string Message
        {
            get { return _message; }
            set { _message = value; }
        }

        public Guid MessageId
        {
            get { return _messageId; }
            set { _messageId = value; }
        }

        public string SenderName
        {
            get { return _senderName; }
            set { _senderName = value; }
        }

        public IMessage GetMessage()
        {
            // Builds the envelope step by step: the message id, the SMS body, body type "sms", a
            // header stamped with local time, and then the fixed sender and receiver. The handler
            // itself is returned as the IMessage.
            FenrerelHandler handler = new FenrerelHandler();
            handler.MessageId = _messageId.ToString();
            handler.SetSmsRequestBody(_receiverCellphone, _message, _senderName);
            handler.SetBodyType(null, "sms");
            handler.SetHeader(DateTime.Now);
            handler.SetSender("0", "KomclientSMS", "KomclientSMS", null, null, null);
            handler.SetReceiver("0", "fenrerel", "fenrerel", null, null, null);

            return handler;
        }
    }
}
