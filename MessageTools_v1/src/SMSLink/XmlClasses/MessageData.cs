/*
 * Defines the XML shape of an SMS link message for XmlSerializer. A linkmessage root carries id
 * and type attributes, a header and an envelope that holds messagedata elements of type
 * IMessageData. Each class pairs public double-underscore fields, which carry the XML mapping,
 * with XmlIgnore properties for use in code. The header, envelope and messagedataCollection
 * properties create an empty object the first time they are read, so callers can add items without
 * checking for null. linkmessage.Serialize writes the whole tree to a UTF-8 memory stream.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.SMSLink.XmlClasses
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [XmlType(TypeName = "MessageData")]
    public class MessageData
    {
        [XmlAttribute(AttributeName = "id", DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __id;

        /// <summary>
        /// Guid.ToString gives the 36-character hyphenated form, and that text becomes the id
        /// attribute.
        /// </summary>
        protected MessageData(Guid messageId)
        {
            id = messageId.ToString();
        }

        /// <summary>
        /// Reached through the parameterless IMessageData constructor, which leaves id null until
        /// the id property sets it.
        /// </summary>
        protected MessageData()
        {}

        [XmlIgnore]
        public string id
        {
            get
            {
                return __id;
            }
            set
            {
                __id = value;
            }
        }
    }

    [Serializable]
    [XmlType(TypeName = "IMessageData")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class IMessageData : MessageData
    {
        /// <summary>
        /// Both IMessageData constructors set this attribute to "sms_connector_1".
        /// </summary>
        [XmlAttribute(AttributeName = "type", DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __type;

        [XmlElement(ElementName = "sender", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __sender;

        [XmlElement(ElementName = "receiver", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __receiver;

        [XmlElement(ElementName = "sendtime", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "dateTime")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public System.DateTime __sendtime;

        /// <summary>
        /// XmlSerializer writes the sendtime element only when this flag is true. The sendtime and
        /// sendtimeUtc setters set it.
        /// </summary>
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __sendtimeSpecified;

        [XmlElement(ElementName = "message", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified, DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __message;

        /// <summary>
        /// The base call sets id from the Guid. Sendtime is assigned through its property, so the
        /// flag is set and the element is written.
        /// </summary>
        public IMessageData(Guid messageId, string in_sender, string in_receiver, DateTime in_sendDateTime, string in_message) :base(messageId)
        {
            type = "sms_connector_1";
            receiver = in_receiver;
            sendtime = in_sendDateTime;
            message = in_message;
            sender = in_sender;
        }

        /// <summary>
        /// Sets __sendtime directly and does not set the flag. On this path the default time stays
        /// out of the output unless sendtime or sendtimeUtc is assigned later.
        /// </summary>
        public IMessageData()
        {
            __sendtime = System.DateTime.Now;
            type = "sms_connector_1";
        }

        [XmlIgnore]
        public string type
        {
            get
            {
                return __type;
            }
            set
            {
                __type = value;
            }
        }

        [XmlIgnore]
        public string sender
        {
            get
            {
                return __sender;
            }
            set
            {
                __sender = value;
            }
        }

        [XmlIgnore]
        public string receiver
        {
            get
            {
                return __receiver;
            }
            set
            {
                __receiver = value;
            }
        }

        [XmlIgnore]
        public DateTime sendtime
        {
            get
            {
                return __sendtime;
            }
            set
            {
                __sendtime = value;
                __sendtimeSpecified = true;
            }
        }

        [XmlIgnore]
        public DateTime sendtimeUtc
        {
            get
            {
                return __sendtime.ToUniversalTime();
            }
            set
            {
                // The value is converted to local time before it is stored, so sendtime and
                // sendtimeUtc give the same instant in two zones.
                __sendtime = value.ToLocalTime();
                __sendtimeSpecified = true;
            }
        }

        [XmlIgnore]
        public string message
        {
            get
            {
                return __message;
            }
            set
            {
                __message = value;
            }
        }
    }

    [Serializable]
    [XmlRoot(ElementName = "linkmessage", IsNullable = false)]
    public class linkmessage
    {
        [XmlAttribute(AttributeName = "id", DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __id;

        [XmlAttribute(AttributeName = "type", DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __type;

        [XmlElement(Type = typeof(Header), ElementName = "header", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Header __header;

        [XmlElement(Type = typeof(Envelope), ElementName = "envelope", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Envelope __envelope;

        /// <summary>
        /// The Guid becomes the id attribute in hyphenated form, and the type attribute is always
        /// "smslink".
        /// </summary>
        public linkmessage(Guid internalId)
        {
            type = "smslink";
            id = internalId.ToString();
        }

        public linkmessage()
        {
            type = "smslink";
        }

        /// <summary>
        /// The stream that is returned comes from StreamHelper.RemoveByteOrderMark, which is given
        /// the stream that was just written.
        /// </summary>
        public MemoryStream Serialize()
        {
            MemoryStream memoryStream = new MemoryStream();

            XmlWriterSettings encodingSettings = new XmlWriterSettings();
            encodingSettings.Encoding = System.Text.Encoding.UTF8;

            using (XmlWriter writer = XmlWriter.Create(memoryStream, encodingSettings))
            {
                if (writer == null) return null;
                XmlSerializerNamespaces ns = new XmlSerializerNamespaces();
                // Mapping the empty prefix to the empty namespace keeps XmlSerializer from adding
                // xsi and xsd namespace declarations to the root element.
                ns.Add("", "");

                XmlSerializer serializer = new XmlSerializer(GetType());
                serializer.Serialize(writer, this, ns);

                writer.Flush();
            }
            return Galbemex.Unique.Common.Libraries.Tools.CommonTools_v1.StreamHelper.RemoveByteOrderMark(memoryStream);
        }

        [XmlIgnore]
        public string id
        {
            get
            {
                return __id;
            }
            set
            {
                __id = value;
            }
        }

        [XmlIgnore]
        public string type
        {
            get
            {
                return __type;
            }
            set
            {
                __type = value;
            }
        }

        [XmlIgnore]
        public Header header
        {
            get
            {
                // XmlSerializer reads the field, not this property. A header that was never read
                // through the property stays null and is left out of the output. Reading it here
                // runs the Header constructor, which stamps the current time and a systemid.
                if (__header == null) __header = new Header();
                return __header;
            }
            set
            {
                __header = value;
            }
        }

        [XmlIgnore]
        public Envelope envelope
        {
            get
            {
                // The same lazy rule applies here. An envelope that is never touched through this
                // property is left out of the output.
                if (__envelope == null) __envelope = new Envelope();
                return __envelope;
            }
            set
            {
                __envelope = value;
            }
        }
    }

    /// <summary>
    /// The typed Add, Insert and Remove methods sit beside the ArrayList methods that take object,
    /// so a call with an object of another type still compiles. The indexer then throws
    /// InvalidCastException when it reaches that entry.
    /// </summary>
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class IMessageDataCollection : System.Collections.ArrayList
    {
        public IMessageData Add(IMessageData obj)
        {
            base.Add(obj);
            return obj;
        }

        public void Insert(Int32 index, IMessageData obj)
        {
            base.Insert(index, obj);
        }

        public void Remove(IMessageData obj)
        {
            base.Remove(obj);
        }
        
        new public IMessageData this[int index]
        {
            get
            {
                return (IMessageData)base[index];
            }
            set
            {
                base[index] = value;
            }
        }
    }

    [Serializable]
    [XmlType(TypeName = "Envelope")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public class Envelope
    {
        /// <summary>
        /// Because XmlElement is placed on a collection, each item is written as its own
        /// messagedata element directly inside envelope, with no wrapper element.
        /// </summary>
        [XmlElement(Type = typeof(IMessageData), ElementName = "messagedata", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.Qualified)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public IMessageDataCollection __messagedataCollection;

        // Must implement, this is the magic "foreach" syntax for C# Collections
        [System.Runtime.InteropServices.DispId(-4)]
        public System.Collections.IEnumerator GetEnumerator()
        {
            return this.messagedataCollection.GetEnumerator();
        }

        public IMessageData Add(IMessageData obj)
        {
            return this.messagedataCollection.Add(obj);
        }
        [XmlIgnore]
        public IMessageData this[int index]
        { 
            get
            {
                return messagedataCollection[index];
            }
        }

        [XmlIgnore]
        public int Count
        {
            get
            {
                return messagedataCollection.Count;
            }
        }

        public void Clear()
        {
            messagedataCollection.Clear();
        }

        public IMessageData Remove(int index)
        {
            // Remove on ArrayList drops the first entry that equals obj, and IMessageData keeps
            // reference equality. If one object is stored at index 0 and index 3, Remove(3) takes
            // out the entry at index 0. An index outside the range throws
            // ArgumentOutOfRangeException.
            IMessageData obj = this.messagedataCollection[index];
            this.messagedataCollection.Remove(obj);
            return obj;
        }

        public void Remove(object obj)
        {
            this.messagedataCollection.Remove(obj);
        }

        [XmlIgnore]
        public IMessageDataCollection messagedataCollection
        {
            get
            {
                // The collection is created on first access, so Add, Count, Clear and foreach work
                // on a new Envelope.
                if (__messagedataCollection == null) __messagedataCollection = new IMessageDataCollection();
                return __messagedataCollection;
            }
            set
            {
                __messagedataCollection = value;
            }
        }
    }

}
