using System;
using www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MailTools_v1.EbXml
{
    /// <summary>
    /// Parsed acknowledgment data. RefToMessageId may be null or empty, and
    /// GetRefToMessageIdFromAck then falls back to the message header.
    /// </summary>
    public class EbXmlAcknowledgment
    {
        //Optional. The refToMessageId attribute on the original message the acknowledgement is for. 
        //From 2.0 specification : If this message is in response to an earlier message, for example an acknowledgment , then this element MUST be present, and refer to earlier message and the value of the element MUST be the value of the eb:MessageId element from that message. 
        public string RefToMessageId;
        public DateTime Timestamp;
    }
}
