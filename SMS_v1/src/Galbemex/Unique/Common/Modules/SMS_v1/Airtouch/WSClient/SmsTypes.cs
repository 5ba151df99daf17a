/*
 * Holds the XML shapes exchanged with the Airtouch SMS web service and a client that calls it. A
 * caller fills an smsTextMessage or smsBinaryMessage, and the client wraps it in a request
 * contract, sends it through its channel and unwraps the response contract, whose return part
 * holds a sendSmsResponse. The bulk operations carry arrays of the same message and response
 * types. Each type and wrapper is in the service namespace, while their child elements are written
 * without one.
 */
namespace Galbemex.Unique.Common.Modules.SMS_v1.Airtouch.WSClient
{
    using System.ServiceModel;
    using System.Xml.Serialization;

    // The Airtouch SMS web service's messages and client, written from their callers (the Sms
    // contract and LinkBusiness' AirtouchBase), as the proxy generator would have made them.

    /// <summary>
    /// One text message to send, with the account it is sent on.
    /// </summary>
    [XmlType(Namespace = "com.galbemex.airtouch.webservices.sms")]
    public class smsTextMessage
    {
        /// <summary>
        /// Order fixes the element sequence. Once one member of a type uses Order, XmlSerializer
        /// needs it on every serialized member of that type, so a new field needs its own number
        /// too.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public string username;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public string password;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
        public string contentProviderName;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 3)]
        public string originatingAddress;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 4)]
        public string destinationAddress;

        /// <summary>
        /// An unset price is sent as 0, because an int field is always written.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 5)]
        public int price;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 6)]
        public string message;
    }

    /// <summary>
    /// One binary message to send: the text message's fields with the message as bytes.
    /// </summary>
    [XmlType(Namespace = "com.galbemex.airtouch.webservices.sms")]
    public class smsBinaryMessage : smsTextMessage
    {
        /// <summary>
        /// Comes after the inherited elements, and XmlSerializer writes the bytes as base64 text.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 7)]
        public byte[] data;
    }

    /// <summary>
    /// The answer to a send: a response code (0 is success) and its text, and the id the service
    /// gave the message.
    /// </summary>
    [XmlType(Namespace = "com.galbemex.airtouch.webservices.sms")]
    public class sendSmsResponse
    {
        /// <summary>
        /// If the element is missing, the field keeps its default of 0, which reads as success.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 0)]
        public int responseCode;

        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 1)]
        public string responseMessage;

        /// <summary>
        /// The id that the MessageId of a later DeliveryNotification refers to.
        /// </summary>
        [XmlElement(Form = System.Xml.Schema.XmlSchemaForm.Unqualified, Order = 2)]
        public string messageId;
    }

    /// <summary>
    /// IsWrapped puts the body inside one sendTextMessage element in the service namespace, and
    /// that element names the operation.
    /// </summary>
    [MessageContract(WrapperName = "sendTextMessage", WrapperNamespace = "com.galbemex.airtouch.webservices.sms", IsWrapped = true)]
    public class sendTextMessageRequest
    {
        /// <summary>
        /// Namespace "" writes the part element, named message after the field, without a
        /// namespace.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        public smsTextMessage message;
    }

    [MessageContract(WrapperName = "sendTextMessageResponse", WrapperNamespace = "com.galbemex.airtouch.webservices.sms", IsWrapped = true)]
    public class sendTextMessageResponse
    {
        /// <summary>
        /// The @ is needed because return is a C# keyword; the element is still named return.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        public sendSmsResponse @return;
    }

    [MessageContract(WrapperName = "sendBinaryMessage", WrapperNamespace = "com.galbemex.airtouch.webservices.sms", IsWrapped = true)]
    public class sendBinaryMessageRequest
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        public smsBinaryMessage message;
    }

    [MessageContract(WrapperName = "sendBinaryMessageResponse", WrapperNamespace = "com.galbemex.airtouch.webservices.sms", IsWrapped = true)]
    public class sendBinaryMessageResponse
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        public sendSmsResponse @return;
    }

    [MessageContract(WrapperName = "sendBulkTextMessages", WrapperNamespace = "com.galbemex.airtouch.webservices.sms", IsWrapped = true)]
    public class sendBulkTextMessagesRequest
    {
        /// <summary>
        /// XmlElement("message") writes each array item as its own message element directly in the
        /// wrapper, with no container element around the list.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("message")]
        public smsTextMessage[] messages;
    }

    [MessageContract(WrapperName = "sendBulkTextMessagesResponse", WrapperNamespace = "com.galbemex.airtouch.webservices.sms", IsWrapped = true)]
    public class sendBulkTextMessagesResponse
    {
        /// <summary>
        /// In the same way, each response comes as a repeated return element.
        /// </summary>
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return")]
        public sendSmsResponse[] @return;
    }

    [MessageContract(WrapperName = "sendBulkBinaryMessages", WrapperNamespace = "com.galbemex.airtouch.webservices.sms", IsWrapped = true)]
    public class sendBulkBinaryMessagesRequest
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("message")]
        public smsBinaryMessage[] messages;
    }

    [MessageContract(WrapperName = "sendBulkBinaryMessagesResponse", WrapperNamespace = "com.galbemex.airtouch.webservices.sms", IsWrapped = true)]
    public class sendBulkBinaryMessagesResponse
    {
        [MessageBodyMember(Namespace = "", Order = 0)]
        [XmlElement("return")]
        public sendSmsResponse[] @return;
    }

    /// <summary>
    /// Client of the Airtouch SMS web service.
    /// </summary>
    public class SmsClient : ClientBase<Sms>, Sms
    {
        /// <summary>
        /// The binding and address come only from the caller; nothing is read from configuration.
        /// </summary>
        public SmsClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public sendTextMessageResponse sendTextMessage(sendTextMessageRequest request)
        {
            // The channel is built from the binding and address on first use. Faults and transport
            // errors come out here as FaultException or CommunicationException.
            return Channel.sendTextMessage(request);
        }

        public sendSmsResponse sendTextMessage(smsTextMessage message)
        {
            // Wraps the message and returns only the inner sendSmsResponse, so the caller deals
            // with a response code rather than the wrapper; a missing return part gives null.
            return sendTextMessage(new sendTextMessageRequest { message = message }).@return;
        }

        public sendBinaryMessageResponse sendBinaryMessage(sendBinaryMessageRequest request)
        {
            return Channel.sendBinaryMessage(request);
        }

        public sendBulkTextMessagesResponse sendBulkTextMessages(sendBulkTextMessagesRequest request)
        {
            return Channel.sendBulkTextMessages(request);
        }

        public sendBulkBinaryMessagesResponse sendBulkBinaryMessages(sendBulkBinaryMessagesRequest request)
        {
            return Channel.sendBulkBinaryMessages(request);
        }
    }
}
