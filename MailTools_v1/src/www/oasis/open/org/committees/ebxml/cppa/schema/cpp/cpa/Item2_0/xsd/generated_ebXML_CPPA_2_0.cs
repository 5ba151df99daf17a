/*
 * Typed LINQ to XSD wrappers over ebXML CPPA 2.0 elements: each class wraps an XElement, and its
 * properties read and write that element's attributes and children by qualified name. A Transport
 * holds a TransportSender and a TransportReceiver, and a TransportSender holds a protocol, a list
 * of AccessAuthentication values and client security. A DeliveryChannel carries IDREF-typed
 * transportId and docExchangeId attributes, and Transport carries an ID-typed transportId.
 * Elements come in through the explicit XElement casts, Load or Parse, and go out through Save.
 * Each class builds its element dictionary and content model once, in a static constructor, and
 * reports them to the shared LinqToXsdTypeManager through IXMetaData.
 */
namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using Xml.Schema.Linq;

    /// <summary>
    /// A reference to a party, given as an xlink.
    /// </summary>
    public partial class PartyRef : XTypedElement, IXMetaData {

        /// <summary>
        /// Turns an untyped element into a PartyRef by asking the shared type manager to wrap it. A
        /// null element gives null instead of throwing, so code can cast the result of a lookup
        /// that found nothing without checking it first.
        /// </summary>
        public static explicit operator PartyRef(XElement xe)
        {
            if (xe == null)
            {
                return null;
            }
            return XTypedServices.ToXTypedElement<PartyRef>(xe, LinqToXsdTypeManager.Instance);
        }

        public PartyRef()
        {
        }

        /// <summary>
        /// The xlink "type" attribute, read and written as an NMTOKEN. It sits in the xlink
        /// namespace, so it is a different attribute from type1 even though both have the local
        /// name "type".
        /// </summary>
        public string type
        {
            get
            {
                XAttribute attribute = this.Attribute(XName.Get("type", "http://www.w3.org/1999/xlink"));
                return XTypedServices.ParseValue<string>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
            set
            {
                this.SetAttribute(XName.Get("type", "http://www.w3.org/1999/xlink"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
        }

        /// <summary>
        /// The xlink href attribute, read and written as an anyURI and exposed as a Uri.
        /// </summary>
        public Uri href
        {
            get
            {
                XAttribute attribute = this.Attribute(XName.Get("href", "http://www.w3.org/1999/xlink"));
                return XTypedServices.ParseValue<Uri>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
            set
            {
                this.SetAttribute(XName.Get("href", "http://www.w3.org/1999/xlink"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
        }

        /// <summary>
        /// The "type" attribute in the CPPA namespace, typed anyURI. The property has a 1 suffix
        /// because the name type is already taken by the xlink attribute. Lookups go by the XName,
        /// not by the property name, so renaming the property changes nothing in the XML.
        /// </summary>
        public Uri type1
        {
            get
            {
                XAttribute attribute = this.Attribute(XName.Get("type", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return XTypedServices.ParseValue<Uri>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
            set
            {
                this.SetAttribute(XName.Get("type", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
        }

        /// <summary>
        /// The schemaLocation attribute in the CPPA namespace, read and written as an anyURI Uri.
        /// </summary>
        public Uri schemaLocation
        {
            get
            {
                XAttribute attribute = this.Attribute(XName.Get("schemaLocation", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return XTypedServices.ParseValue<Uri>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
            set
            {
                this.SetAttribute(XName.Get("schemaLocation", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
        }

        /// <summary>
        /// Gives the type manager the qualified element name this class stands for, the local name
        /// PartyRef in the CPPA namespace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("PartyRef", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Marks the class as standing for an element rather than a named schema type.
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Writes Untyped, the wrapped XElement, so the output is the current tree, including any
        /// change made through the properties. The TextWriter and XmlWriter overloads below do the
        /// same to other targets.
        /// </summary>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Reads the file and returns its root wrapped as a PartyRef. Parse below does the same
        /// from an XML string in memory.
        /// </summary>
        public static PartyRef Load(string xmlFile)
        {
            return XTypedServices.Load<PartyRef>(xmlFile);
        }

        public static PartyRef Parse(string xml)
        {
            return XTypedServices.Parse<PartyRef>(xml);
        }

        /// <summary>
        /// Returns a new PartyRef made by XTypedServices from this one, typed as the base
        /// XTypedElement as the override requires.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<PartyRef>(this);
        }

        /// <summary>
        /// Reports the default content model. PartyRef defines no child elements and no element
        /// dictionary, only attributes.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return ContentModelEntity.Default;
        }
    }

    /// <summary>
    /// A delivery channel linking a transport with a document exchange.
    /// </summary>
    public partial class DeliveryChannel : XTypedElement, IXMetaData {

        /// <summary>
        /// Maps each child element name to the class that wraps it. It is static, so it is built
        /// once and shared by every DeliveryChannel instance.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;

        /// <summary>
        /// The order in which the children are expected. For DeliveryChannel it is a sequence of
        /// one element, MessagingCharacteristics.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator DeliveryChannel(XElement xe)
        {
            if (xe == null)
            {
                return null;
            }
            return XTypedServices.ToXTypedElement<DeliveryChannel>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The dictionary must exist before BuildElementDictionary runs, because that method adds
        /// into it. Because a static constructor runs once per type, the Add calls never run twice,
        /// and a second run would throw on the duplicate key.
        /// </summary>
        static DeliveryChannel()
        {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                new NamedContentModelEntity(XName.Get("MessagingCharacteristics", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))
            });
        }

        public DeliveryChannel()
        {
        }

        /// <summary>
        /// The getter finds the MessagingCharacteristics child by qualified name and casts it
        /// through that class's explicit operator, so a null lookup gives null. The setter passes
        /// the typed value to SetElement under the same name.
        /// </summary>
        public MessagingCharacteristics MessagingCharacteristics
        {
            get
            {
                XElement element = this.Element(XName.Get("MessagingCharacteristics", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return (MessagingCharacteristics)element;
            }
            set
            {
                this.SetElement(XName.Get("MessagingCharacteristics", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }

        /// <summary>
        /// Typed as an XML ID, so the value works as this channel's identifier within the document.
        /// </summary>
        public string channelId
        {
            get
            {
                XAttribute attribute = this.Attribute(XName.Get("channelId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return XTypedServices.ParseValue<string>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
            set
            {
                this.SetAttribute(XName.Get("channelId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
        }

        /// <summary>
        /// Typed as IDREF: it holds the ID of another element. Transport declares an ID-typed
        /// attribute with this same name.
        /// </summary>
        public string transportId
        {
            get
            {
                XAttribute attribute = this.Attribute(XName.Get("transportId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return XTypedServices.ParseValue<string>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
            set
            {
                this.SetAttribute(XName.Get("transportId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
        }

        /// <summary>
        /// Also typed as IDREF. It refers by ID to a document exchange, as transportId refers to a
        /// transport.
        /// </summary>
        public string docExchangeId
        {
            get
            {
                XAttribute attribute = this.Attribute(XName.Get("docExchangeId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return XTypedServices.ParseValue<string>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
            set
            {
                this.SetAttribute(XName.Get("docExchangeId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
        }

        /// <summary>
        /// Hands the static name-to-class map to the type manager, which can then wrap a
        /// MessagingCharacteristics child in its own class.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("DeliveryChannel", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Each Save overload writes the wrapped Untyped element, so unsaved property changes are
        /// already part of what is written.
        /// </summary>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Load reads from a file path and Parse from an XML string; both return the root wrapped
        /// as a DeliveryChannel.
        /// </summary>
        public static DeliveryChannel Load(string xmlFile)
        {
            return XTypedServices.Load<DeliveryChannel>(xmlFile);
        }

        public static DeliveryChannel Parse(string xml)
        {
            return XTypedServices.Parse<DeliveryChannel>(xml);
        }

        /// <summary>
        /// Makes a new DeliveryChannel through XTypedServices.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<DeliveryChannel>(this);
        }

        /// <summary>
        /// Registers the one child this class knows. A new child element needs an entry here and a
        /// matching entry in the content model built in the static constructor.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("MessagingCharacteristics", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(MessagingCharacteristics));
        }

        /// <summary>
        /// Returns the sequence built once in the static constructor, not a new object on each
        /// call.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }

    /// <summary>
    /// A transport with its sending and receiving sides.
    /// </summary>
    public partial class Transport : XTypedElement, IXMetaData {

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        /// A null element maps to null. Otherwise the type manager wraps the element as a
        /// Transport.
        /// </summary>
        public static explicit operator Transport(XElement xe)
        {
            if (xe == null)
            {
                return null;
            }
            return XTypedServices.ToXTypedElement<Transport>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Builds the dictionary first and then the content model, which is a sequence of
        /// TransportSender followed by TransportReceiver. The two lists here and in
        /// BuildElementDictionary name the same two children and should be changed together.
        /// </summary>
        static Transport()
        {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                new NamedContentModelEntity(XName.Get("TransportSender", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                new NamedContentModelEntity(XName.Get("TransportReceiver", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))
            });
        }

        public Transport()
        {
        }

        /// <summary>
        /// Looks up the TransportSender child by qualified name and casts it through
        /// TransportSender's operator, so a null lookup gives null.
        /// </summary>
        public TransportSender TransportSender
        {
            get
            {
                XElement element = this.Element(XName.Get("TransportSender", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return (TransportSender)element;
            }
            set
            {
                this.SetElement(XName.Get("TransportSender", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }

        /// <summary>
        /// Reads and writes the TransportReceiver child in the same way, through that class's
        /// operator and SetElement.
        /// </summary>
        public TransportReceiver TransportReceiver
        {
            get
            {
                XElement element = this.Element(XName.Get("TransportReceiver", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return (TransportReceiver)element;
            }
            set
            {
                this.SetElement(XName.Get("TransportReceiver", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }

        /// <summary>
        /// The ID-typed transportId, the counterpart of the IDREF-typed transportId on
        /// DeliveryChannel. Changing this value without changing the channels that use it leaves
        /// their references with nothing to match.
        /// </summary>
        public string transportId
        {
            get
            {
                XAttribute attribute = this.Attribute(XName.Get("transportId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return XTypedServices.ParseValue<string>(attribute, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
            set
            {
                this.SetAttribute(XName.Get("transportId", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Id).Datatype);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// The qualified element name this class stands for, the local name Transport in the CPPA
        /// namespace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("Transport", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Writes the wrapped element. The other overloads target a TextWriter or an XmlWriter.
        /// </summary>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Load reads from a file and Parse from a string. Both give a Transport that wraps the
        /// root element.
        /// </summary>
        public static Transport Load(string xmlFile)
        {
            return XTypedServices.Load<Transport>(xmlFile);
        }

        public static Transport Parse(string xml)
        {
            return XTypedServices.Parse<Transport>(xml);
        }

        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<Transport>(this);
        }

        /// <summary>
        /// The entries map each child name to its wrapping class, in the same order as the content
        /// model's sequence.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("TransportSender", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(TransportSender));
            localElementDictionary.Add(XName.Get("TransportReceiver", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(TransportReceiver));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }

    /// <summary>
    /// The sending side of a transport: protocol, authentication and client security.
    /// </summary>
    public partial class TransportSender : XTypedElement, IXMetaData {

        /// <summary>
        /// Caches the list view over the AccessAuthentication children. It stays null until the
        /// getter first runs or the setter assigns a list.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XSimpleList<AccessAuthentication> AccessAuthenticationField;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        public static explicit operator TransportSender(XElement xe)
        {
            if (xe == null)
            {
                return null;
            }
            return XTypedServices.ToXTypedElement<TransportSender>(xe, LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The content model orders the children TransportProtocol, AccessAuthentication,
        /// TransportClientSecurity. The dictionary and the content model are both built once here.
        /// </summary>
        static TransportSender()
        {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                new NamedContentModelEntity(XName.Get("TransportProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                new NamedContentModelEntity(XName.Get("AccessAuthentication", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                new NamedContentModelEntity(XName.Get("TransportClientSecurity", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))
            });
        }

        public TransportSender()
        {
        }

        /// <summary>
        /// The TransportProtocol child is wrapped by a class named protocoltype, not by a class
        /// with the element's own name, as BuildElementDictionary records. The getter returns null
        /// when the lookup returns null.
        /// </summary>
        public protocoltype TransportProtocol
        {
            get
            {
                XElement element = this.Element(XName.Get("TransportProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return (protocoltype)element;
            }
            set
            {
                this.SetElement(XName.Get("TransportProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }

        /// <summary>
        /// Unlike the single-child properties, this one gives a list of NMTOKEN-typed
        /// AccessAuthentication values, bound to this element and to the child name.
        /// </summary>
        public IList<AccessAuthentication> AccessAuthentication
        {
            get
            {
                // The first read creates the view and keeps it in the field, so later reads return
                // the same list object rather than a new one.
                if (this.AccessAuthenticationField == null)
                {
                    this.AccessAuthenticationField = new XSimpleList<AccessAuthentication>(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype, XName.Get("AccessAuthentication", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return this.AccessAuthenticationField;
            }
            set
            {
                // The setter handles three cases. A null value clears only the cached field, so
                // the next read builds a new view. With no view yet, the list is initialized from
                // the given values. Otherwise the values are copied into the existing view, so a
                // caller holding the old list sees the new contents. For example, assigning a
                // two-item list after a read takes the third path.
                if (value == null)
                {
                    this.AccessAuthenticationField = null;
                }
                else if (this.AccessAuthenticationField == null)
                {
                    this.AccessAuthenticationField = XSimpleList<AccessAuthentication>.Initialize(this, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype, value, XName.Get("AccessAuthentication", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                else
                {
                    XTypedServices.SetList<AccessAuthentication>(this.AccessAuthenticationField, value);
                }
            }
        }

        /// <summary>
        /// Reads and writes the TransportClientSecurity child by qualified name, with its own
        /// class's cast turning a null lookup into null.
        /// </summary>
        public TransportClientSecurity TransportClientSecurity
        {
            get
            {
                XElement element = this.Element(XName.Get("TransportClientSecurity", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return (TransportClientSecurity)element;
            }
            set
            {
                this.SetElement(XName.Get("TransportClientSecurity", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }

        /// <summary>
        /// Gives the type manager the map that resolves TransportProtocol to protocoltype and the
        /// other two children to their own classes.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// The qualified element name this class stands for, TransportSender in the CPPA namespace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("TransportSender", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager
        {
            get
            {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        /// Saves the wrapped element to a file. The overloads below write to a TextWriter or an
        /// XmlWriter.
        /// </summary>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        /// Load and Parse read a file or a string and return the root wrapped as a TransportSender.
        /// </summary>
        public static TransportSender Load(string xmlFile)
        {
            return XTypedServices.Load<TransportSender>(xmlFile);
        }

        public static TransportSender Parse(string xml)
        {
            return XTypedServices.Parse<TransportSender>(xml);
        }

        /// <summary>
        /// Makes a new TransportSender through XTypedServices. The copy's AccessAuthenticationField
        /// starts unset unless XTypedServices sets it.
        /// </summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<TransportSender>(this);
        }

        /// <summary>
        /// Adds three entries in the content model's order. Dictionary.Add throws on a repeated
        /// name, so each child name may appear only once.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("TransportProtocol", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(protocoltype));
            localElementDictionary.Add(XName.Get("AccessAuthentication", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(AccessAuthentication));
            localElementDictionary.Add(XName.Get("TransportClientSecurity", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(TransportClientSecurity));
        }

        /// <summary>
        /// Returns the three-part sequence built once in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return contentModel;
        }
    }
}
