/*
 * Declares plain data classes that XmlSerializer maps to and from nested elements of a
 * requisition-style message, one class per element with its child elements as members. Each class
 * pairs a public double-underscore field with an XmlIgnore property of the same name without
 * underscores. The field carries the XmlElement attribute and is what the serializer reads and
 * writes. Most properties create an empty child object on first read, so callers can assign nested
 * values without null checks, but string and object properties do not. Since the serializer leaves
 * out a null field, just reading a lazy property makes that element appear in the output.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Rekvisisjon.XmlClasses
{
    using System;
    using System.Xml.Serialization;
    /// <summary>
    /// Holds an Observation, a Type and three timestamps. The XmlRoot name is used only when an
    /// InfItem is serialized as the document root. When it is a member of another class, that
    /// member's XmlElement name wins.
    /// </summary>
    [XmlRoot(ElementName="InfItem", IsNullable=false)]
    [Serializable()]
    public class InfItem
    {
        /// <summary>
        /// Field the serializer actually writes for the Observation property. IsNullable=false
        /// means a null value writes no element at all rather than an xsi:nil element. Form
        /// Qualified writes the element namespace-qualified. EditorBrowsable Advanced hides the
        /// field from default code completion so callers go through the property.
        /// </summary>
        [XmlElement(Type=typeof(Observation), ElementName="Observation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Observation __Observation;

        /// <summary>
        /// Uses the CS class from the Kith namespace. The underscores keep the field from clashing
        /// with the Type property, while ElementName keeps the XML name as plain Type.
        /// </summary>
        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Type", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Type;

        /// <summary>
        /// StartDateTime, EndDateTime and OrgDate are all TS objects and follow the same
        /// omit-when-null rule as the other fields.
        /// </summary>
        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="StartDateTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __StartDateTime;

        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="EndDateTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __EndDateTime;

        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="OrgDate", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __OrgDate;

        /// <summary>
        /// XmlIgnore stops the serializer from emitting this property as a second Observation
        /// element next to the field. The property and its type share one name, and C# still
        /// resolves new Observation() below to the class.
        /// </summary>
        [XmlIgnore()]
            public Observation Observation
        {
            get
            {
                // Lazy creation changes serialized output. A fresh InfItem serializes with no
                // Observation child. After a caller merely reads item.Observation.Comment, both
                // __Observation and its __Comment are non-null, so the output gains an Observation
                // element holding an empty Comment.
                if ((__Observation == null))
                {
                    __Observation = new Observation();
                }
                return __Observation;
            }
            // Accepts null. The field then stays null only until the next get, which stores and
            // returns a new empty Observation rather than null.
            set
            {
                this.__Observation = value;
            }
        }

        [XmlIgnore()]
            public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS Type
        {
            get
            {
                // After deserialization, a missing Type element leaves __Type null, yet this
                // getter still returns an object. Test the field, not the property, to tell an
                // absent element from an empty one.
                if ((__Type == null))
                {
                    __Type = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
                }
                return __Type;
            }
            set
            {
                this.__Type = value;
            }
        }

        [XmlIgnore()]
            public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS StartDateTime
        {
            get
            {
                // Reading StartDateTime only to check whether it is set has the side effect of
                // creating it, so a later serialization writes an empty StartDateTime element.
                if ((__StartDateTime == null))
                {
                    __StartDateTime = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS();
                }
                return __StartDateTime;
            }
            set
            {
                this.__StartDateTime = value;
            }
        }

        [XmlIgnore()]
            public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS EndDateTime
        {
            get
            {
                if ((__EndDateTime == null))
                {
                    __EndDateTime = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS();
                }
                return __EndDateTime;
            }
            set
            {
                this.__EndDateTime = value;
            }
        }

        [XmlIgnore()]
            public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS OrgDate
        {
            get
            {
                // Same lazy pattern as the other timestamps. Assign null through the setter to
                // drop OrgDate from the output again, as long as nothing reads it before
                // serializing.
                if ((__OrgDate == null))
                {
                    __OrgDate = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS();
                }
                return __OrgDate;
            }
            set
            {
                this.__OrgDate = value;
            }
        }
    }

    /// <summary>
    /// Holds repeatable Id and Spec members plus a single Comment and Priority. It is the only
    /// class here with collection fields.
    /// </summary>
    [XmlRoot(ElementName="Investigation", IsNullable=false)]
    [Serializable()]
    public class Investigation
    {
        /// <summary>
        /// XmlElement rather than XmlArray on a collection field makes each item its own Id element
        /// directly inside Investigation, with no wrapping element. Type=CV tells the serializer
        /// what item type to expect. A null or empty collection writes no Id elements.
        /// </summary>
        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="Id", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CVCollection __IdCollection;

        /// <summary>
        /// Same flattened mapping as the Id field, with each item written as a separate Spec
        /// element.
        /// </summary>
        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="Spec", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CVCollection __SpecCollection;

        [XmlElement(Type=typeof(Comment), ElementName="Comment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Comment __Comment;

        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Priority", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Priority;

        [XmlIgnore()]
            public CVCollection IdCollection
        {
            get
            {
                // Lazily creates an empty collection, so callers can add items through
                // IdCollection without creating it first. An empty collection still produces no Id
                // elements, unlike the single-object properties, where lazy creation alone adds an
                // element.
                if ((__IdCollection == null))
                {
                    __IdCollection = new CVCollection();
                }
                return __IdCollection;
            }
            set
            {
                this.__IdCollection = value;
            }
        }

        [XmlIgnore()]
            public CVCollection SpecCollection
        {
            get
            {
                // Same pattern as IdCollection. Replacing the collection through the setter
                // discards any items added to the earlier instance.
                if ((__SpecCollection == null))
                {
                    __SpecCollection = new CVCollection();
                }
                return __SpecCollection;
            }
            set
            {
                this.__SpecCollection = value;
            }
        }

        /// <summary>
        /// The property is named after its type, as with Observation. new Comment() in the getter
        /// still refers to the class.
        /// </summary>
        [XmlIgnore()]
            public Comment Comment
        {
            get
            {
                if ((__Comment == null))
                {
                    __Comment = new Comment();
                }
                return __Comment;
            }
            set
            {
                this.__Comment = value;
            }
        }

        [XmlIgnore()]
            public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS Priority
        {
            get
            {
                // A read creates an empty Priority, which is then serialized as an empty element.
                if ((__Priority == null))
                {
                    __Priority = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
                }
                return __Priority;
            }
            set
            {
                this.__Priority = value;
            }
        }
    }

    /// <summary>
    /// Holds a count, scheduled start and end, and three text members. Four of its six members are
    /// strings without lazy defaults, so a new instance serializes only the elements a caller
    /// explicitly fills in or reads.
    /// </summary>
    [XmlRoot(ElementName="StandingInv", IsNullable=false)]
    [Serializable()]
    public class StandingInv
    {
        /// <summary>
        /// DataType integer maps the schema integer type onto a string, so the value is held as
        /// text. This class does no parsing or range check on it.
        /// </summary>
        [XmlElement(ElementName="NumberOfTimes", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="integer")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __NumberOfTimes;

        /// <summary>
        /// TS timestamps with the same lazy creation as InfItem's dates.
        /// </summary>
        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="ScheduledStart", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __ScheduledStart;

        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="ScheduledEnd", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __ScheduledEnd;

        /// <summary>
        /// DataType string maps straight to element text. A null value writes no CycleTime element,
        /// while an empty string writes an empty one.
        /// </summary>
        [XmlElement(ElementName="CycleTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __CycleTime;

        [XmlElement(ElementName="EndCondition", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __EndCondition;

        [XmlElement(ElementName="Instructions", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified, DataType="string")]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public string __Instructions;

        /// <summary>
        /// String properties have no lazy default. NumberOfTimes returns null until set, and null
        /// keeps the element out of the output.
        /// </summary>
        [XmlIgnore()]
            public string NumberOfTimes
        {
            get
            {
                return __NumberOfTimes;
            }
            set
            {
                this.__NumberOfTimes = value;
            }
        }

        [XmlIgnore()]
            public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS ScheduledStart
        {
            get
            {
                // Reading ScheduledStart adds a ScheduledStart element to later output even when
                // no value inside it is set.
                if ((__ScheduledStart == null))
                {
                    __ScheduledStart = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS();
                }
                return __ScheduledStart;
            }
            set
            {
                this.__ScheduledStart = value;
            }
        }

        [XmlIgnore()]
            public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS ScheduledEnd
        {
            get
            {
                if ((__ScheduledEnd == null))
                {
                    __ScheduledEnd = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS();
                }
                return __ScheduledEnd;
            }
            set
            {
                this.__ScheduledEnd = value;
            }
        }

        [XmlIgnore()]
            public string CycleTime
        {
            get
            {
                return __CycleTime;
            }
            set
            {
                this.__CycleTime = value;
            }
        }

        [XmlIgnore()]
            public string EndCondition
        {
            get
            {
                return __EndCondition;
            }
            set
            {
                this.__EndCondition = value;
            }
        }

        /// <summary>
        /// Plain pass-through to __Instructions. Setting null removes the element, and setting an
        /// empty string writes an empty element.
        /// </summary>
        [XmlIgnore()]
            public string Instructions
        {
            get
            {
                return __Instructions;
            }
            set
            {
                this.__Instructions = value;
            }
        }
    }

    /// <summary>
    /// Holds a Role, a Relation and an HCP element. It follows the same field-plus-lazy-property
    /// pattern as the other classes.
    /// </summary>
    [XmlRoot(ElementName="ResponsibleHcp", IsNullable=false)]
    [Serializable()]
    public class ResponsibleHcp
    {
        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Role", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Role;

        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Relation", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Relation;

        /// <summary>
        /// The element and its type are both named HCP. The field name carries underscores so the
        /// property can use the plain name.
        /// </summary>
        [XmlElement(Type=typeof(HCP), ElementName="HCP", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public HCP __HCP;

        [XmlIgnore()]
            public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS Role
        {
            get
            {
                if ((__Role == null))
                {
                    // Creates the Role lazily. Role and Relation are separate CS instances, so
                    // filling one never affects the other.
                    __Role = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
                }
                return __Role;
            }
            set
            {
                this.__Role = value;
            }
        }

        [XmlIgnore()]
            public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS Relation
        {
            get
            {
                if ((__Relation == null))
                {
                    __Relation = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
                }
                return __Relation;
            }
            set
            {
                this.__Relation = value;
            }
        }

        /// <summary>
        /// The property shares its name with the HCP type. Inside the getter, new HCP() resolves to
        /// the class, not the property.
        /// </summary>
        [XmlIgnore()]
            public HCP HCP
        {
            get
            {
                if ((__HCP == null))
                {
                    __HCP = new HCP();
                }
                return __HCP;
            }
            set
            {
                this.__HCP = value;
            }
        }
    }

    /// <summary>
    /// Holds three CS members, MsgType, ReqComMethod and ActComMethod. None of them is required to
    /// be set before serialization.
    /// </summary>
    [XmlRoot(ElementName="CopyDestRole", IsNullable=false)]
    [Serializable()]
    public class CopyDestRole
    {
        /// <summary>
        /// Each of the three fields here is written only when non-null, so an untouched
        /// CopyDestRole serializes as an empty element.
        /// </summary>
        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="MsgType", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __MsgType;

        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="ReqComMethod", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ReqComMethod;

        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="ActComMethod", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __ActComMethod;

        [XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS MsgType
        {
            get
            {
                if ((__MsgType == null))
                {
                    __MsgType = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
                }
                return __MsgType;
            }
            set
            {
                this.__MsgType = value;
            }
        }

        [XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS ReqComMethod
        {
            get
            {
                if ((__ReqComMethod == null))
                {
                    // Lazily created like MsgType. ReqComMethod and ActComMethod are distinct
                    // objects, so editing one leaves the other untouched.
                    __ReqComMethod = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
                }
                return __ReqComMethod;
            }
            set
            {
                this.__ReqComMethod = value;
            }
        }

        [XmlIgnore()]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS ActComMethod
        {
            get
            {
                if ((__ActComMethod == null))
                {
                    __ActComMethod = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
                }
                return __ActComMethod;
            }
            set
            {
                this.__ActComMethod = value;
            }
        }
    }

    /// <summary>
    /// Holds a Role, a start and end time, an AdmCat and a Location.
    /// </summary>
    [XmlRoot(ElementName="AdmLocation", IsNullable=false)]
    [Serializable()]
    public class AdmLocation
    {
        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="Role", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __Role;

        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="StartDateTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __StartDateTime;

        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS), ElementName="EndDateTime", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS __EndDateTime;

        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS), ElementName="AdmCat", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS __AdmCat;

        /// <summary>
        /// Uses the Location class declared alongside these types, not a Kith type.
        /// </summary>
        [XmlElement(Type=typeof(Location), ElementName="Location", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Location __Location;

        [XmlIgnore()]
            public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS Role
        {
            get
            {
                if ((__Role == null))
                {
                    __Role = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
                }
                return __Role;
            }
            set
            {
                this.__Role = value;
            }
        }

        [XmlIgnore()]
            public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS StartDateTime
        {
            get
            {
                if ((__StartDateTime == null))
                {
                    __StartDateTime = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS();
                }
                return __StartDateTime;
            }
            set
            {
                this.__StartDateTime = value;
            }
        }

        [XmlIgnore()]
            public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS EndDateTime
        {
            get
            {
                if ((__EndDateTime == null))
                {
                    // Reading EndDateTime to see whether an end time is present creates it. Check
                    // __EndDateTime instead when the element must stay absent.
                    __EndDateTime = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.TS();
                }
                return __EndDateTime;
            }
            set
            {
                this.__EndDateTime = value;
            }
        }

        [XmlIgnore()]
            public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS AdmCat
        {
            get
            {
                if ((__AdmCat == null))
                {
                    __AdmCat = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CS();
                }
                return __AdmCat;
            }
            set
            {
                this.__AdmCat = value;
            }
        }

        [XmlIgnore()]
            public Location Location
        {
            get
            {
                // Lazy creation here makes an empty Location element appear in output after the
                // first read.
                if ((__Location == null))
                {
                    __Location = new Location();
                }
                return __Location;
            }
            set
            {
                this.__Location = value;
            }
        }
    }

    /// <summary>
    /// Holds a free-form Description, a Comment and a CodedDescr.
    /// </summary>
    [XmlRoot(ElementName="Observation", IsNullable=false)]
    [Serializable()]
    public class Observation
    {
        /// <summary>
        /// No Type is given, so the declared type is object. When writing, the serializer records
        /// the runtime type with an xsi:type attribute and accepts only types it already knows,
        /// such as strings and numbers. When reading, content without a recognizable xsi:type comes
        /// back as an XmlNode array rather than a string.
        /// </summary>
        [XmlElement(ElementName="Description", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public object __Description;

        [XmlElement(Type=typeof(Comment), ElementName="Comment", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Comment __Comment;

        [XmlElement(Type=typeof(Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV), ElementName="CodedDescr", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV __CodedDescr;

        /// <summary>
        /// No lazy default, since object names no single type to construct. The getter returns
        /// whatever is stored, null included, and null omits the Description element.
        /// </summary>
        [XmlIgnore()]
            public object Description
        {
            get
            {
                return __Description;
            }
            set
            {
                this.__Description = value;
            }
        }

        [XmlIgnore()]
            public Comment Comment
        {
            get
            {
                // Same lazy Comment pattern as in Investigation, but the two classes do not share
                // a Comment instance.
                if ((__Comment == null))
                {
                    __Comment = new Comment();
                }
                return __Comment;
            }
            set
            {
                this.__Comment = value;
            }
        }

        [XmlIgnore()]
            public Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV CodedDescr
        {
            get
            {
                // Creates an empty CV on first read, so CodedDescr is written from then on.
                // CodedDescr is single-valued here, unlike the CV collections in Investigation.
                if ((__CodedDescr == null))
                {
                    __CodedDescr = new Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses.CV();
                }
                return __CodedDescr;
            }
            set
            {
                this.__CodedDescr = value;
            }
        }
    }
}
