/*
 * Carries the message metadata block: message type, MIG version, generation time, message id,
 * status, priority, acknowledgement code, conversation reference, sender, receiver, other
 * receivers and the patient. Patient data enters through two interface properties, Person and
 * Patient, which both turn their value into the concrete Patient class and write the same field.
 * The generation time defaults to the construction time, but it is only serialized once its
 * Specified flag is set.
 */
using System;
using System.ComponentModel;
using System.Xml;
using System.Xml.Serialization;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common;
using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Common.Interfaces;

namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.MsgHead.XmlClasses
{
    [Serializable]
    [XmlRoot(ElementName = "MsgInfo", IsNullable = false)]
    public class MsgInfo : IPersonParent, IPatientParent
    {
        [XmlElement(Type = typeof(CS), ElementName = "Type", Form = System.Xml.Schema.XmlSchemaForm.None)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CS __Type;

        [XmlElement(ElementName = "MIGversion", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.None, DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __MIGversion;

        [XmlElement(ElementName = "GenDate", Form = System.Xml.Schema.XmlSchemaForm.None, DataType = "dateTime", IsNullable = false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public DateTime __GenDate;

        /// <summary>
        /// Follows XmlSerializer's Specified convention: __GenDate is written only while this is
        /// true, and reading a GenDate element sets it.
        /// </summary>
        [XmlIgnore]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public bool __GenDateSpecified;

        [XmlElement(ElementName = "MsgId", IsNullable = false, Form = System.Xml.Schema.XmlSchemaForm.None, DataType = "string")]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public string __MsgId;

        [XmlElement(Type = typeof(CS), ElementName = "ProcessingStatus", Form = System.Xml.Schema.XmlSchemaForm.None, IsNullable = false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CS __ProcessingStatus;

        [XmlElement(Type = typeof(CS), ElementName = "RequestedPriority", Form = System.Xml.Schema.XmlSchemaForm.None, IsNullable = false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CS __RequestedPriority;

        [XmlElement(Type = typeof(CS), ElementName = "Ack", Form = System.Xml.Schema.XmlSchemaForm.None)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public CS __Ack;

        [XmlElement(Type = typeof(ConversationRef), ElementName = "ConversationRef", Form = System.Xml.Schema.XmlSchemaForm.None, IsNullable = false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public ConversationRef __ConversationRef;

        [XmlElement(Type = typeof(Sender), ElementName = "Sender", Form = System.Xml.Schema.XmlSchemaForm.None, IsNullable = false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Sender __Sender;

        [XmlElement(Type = typeof(Receiver), ElementName = "Receiver", Form = System.Xml.Schema.XmlSchemaForm.None, IsNullable = false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Receiver __Receiver;

        /// <summary>
        /// Each item of the collection becomes its own OtherReceiver element, with no wrapper.
        /// </summary>
        [XmlElement(Type = typeof(OtherReceiver), ElementName = "OtherReceiver", Form = System.Xml.Schema.XmlSchemaForm.None, IsNullable = false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public OtherReceiverCollection __OtherReceiverCollection;

        [XmlElement(Type = typeof(Patient), ElementName = "Patient", Form = System.Xml.Schema.XmlSchemaForm.None, IsNullable = false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public Patient __Patient;

        [XmlIgnore]
        public IPerson Person
        {
            set
            {
                // An existing Patient is stored as given, any other non-null IPerson is converted
                // with ConvertToType<Patient>(), and null removes the patient.
                var asConcreteType = value as Patient;
                if (!(value is Patient) && value != null)
                    asConcreteType = value.ConvertToType<Patient>();
                this.__Patient = asConcreteType;
            }
            get
            {
                return this.__Patient;
            }
        }

        /// <exclude />
        public IPerson CreatePerson()
        {
            // Both factory methods return a Patient, the only type the __Patient field can hold.
            return new Patient();
        }

        [XmlIgnore]
        public IPerson Patient
        {
            set
            {
                // Identical to the Person setter, so assigning either property replaces what the
                // other returns.
                var asConcreteType = value as Patient;
                if (value is Patient == false && value != null)
                    asConcreteType = value.ConvertToType<Patient>();
                this.__Patient = asConcreteType;
            }
            get
            {
                return this.__Patient;
            }
        }

        /// <exclude />
        public IPerson CreatePatient()
        {
            return new Patient();
        }

        public MsgInfo()
        {
            // Sets a default time without setting __GenDateSpecified, so a MsgInfo that is never
            // given a GenDate is serialized without one.
            __GenDate = DateTime.Now;
        }

        [XmlIgnore]
        public DateTime GenDate
        {
            set
            {
                // Assigning through the property, unlike the constructor, marks the value for
                // output.
                this.__GenDate = value;
                this.__GenDateSpecified = true;
            }
            get
            {
                return this.__GenDate;
            }
        }

        [XmlIgnore]
        public DateTime GenDateUtc
        {
            set
            {
                // A Utc or Unspecified input is converted to local time before storage; at UTC+2,
                // 10:00 UTC is stored as 12:00 local, and the dateTime data type then writes that
                // local time.
                this.__GenDate = value.ToLocalTime();
                this.__GenDateSpecified = true;
            }
            get
            {
                // ToUniversalTime reverses the setter, reading the 12:00 local value above back as
                // 10:00 UTC, and it reads the constructor default the same way.
                return this.__GenDate.ToUniversalTime();
            }
        }
    }
}
