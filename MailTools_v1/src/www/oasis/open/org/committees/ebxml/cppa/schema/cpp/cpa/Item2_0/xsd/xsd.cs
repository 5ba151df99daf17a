/*
 * Typed LINQ to XSD wrappers for five elements of the ebXML CPPA 2.0 schema: CanReceive, Status,
 * ConversationConstraints, Role and SignatureTransforms. Each wrapper keeps no data of its own.
 * Its properties read and write straight through the underlying XElement using Element/Attribute
 * and SetElement/SetAttribute, so the XML tree is the only state. The IXMetaData members tell the
 * library each wrapper's schema name, origin and type manager. The two classes with child elements
 * also supply a static name-to-type dictionary and a sequence content model, both built once in
 * their static constructors. Save, Load, Parse and Clone all delegate to XTypedServices, with Save
 * passing the Untyped element.
 */
#pragma warning disable 1591

namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd
{
    using System.Xml.Schema;
    using System.Xml.Linq;
    using System.Diagnostics;
    using System.Xml;
    using System.IO;
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Xml.XPath;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    /// Wraps a CanReceive element whose children are, in schema order, one ThisPartyActionBinding,
    /// one OtherPartyActionBinding and any number of CanSend elements.
    /// </summary>
    public class CanReceive : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Cache for the live CanSend list view. It is created on first use by the CanSend getter,
        /// and the XML children themselves stay in the element tree.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<CanSend> CanSendField;

        /// <summary>
        /// Static and shared by every CanReceive instance. It is filled exactly once from the
        /// static constructor, because Dictionary.Add throws on a duplicate key and a second fill
        /// would fail.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();

        /// <summary>
        /// The child sequence that GetContentModel reports to the library. It is set once in the
        /// static constructor.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        ///Explicit cast from XElement to XTypedElement
        ///</summary>
        public static explicit operator CanReceive(XElement xe)
        {
            // A null XElement converts to null instead of throwing. Any other element is wrapped
            // by the type manager as a CanReceive.
            return ((xe != null) ? XTypedServices.ToXTypedElement<CanReceive>(xe, LinqToXsdTypeManager.Instance) : null);
        }

        static CanReceive()
        {
            // The dictionary is filled before the content model is built. Both run before the
            // first instance or static member is used, so every IXMetaData query sees complete
            // data.
            BuildElementDictionary();
            // Three named entries in the schema's sequence order: ThisPartyActionBinding, then
            // OtherPartyActionBinding, then CanSend. All three names are in the CPPA 2.0
            // namespace.
            contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[]
                    {new NamedContentModelEntity(XName.Get("ThisPartyActionBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                    new NamedContentModelEntity(XName.Get("OtherPartyActionBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                    new NamedContentModelEntity(XName.Get("CanSend", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
        }
        
        public CanReceive()
        {
        }

        public ActionBindingtype ThisPartyActionBinding
        {
            get
            {
                // Element returns the first child with this exact namespace-qualified name, or
                // null when there is none. A child without the CPPA namespace is not matched.
                XElement x = this.Element(XName.Get("ThisPartyActionBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // The child is turned into a typed object through ActionBindingtype's explicit
                // conversion from XElement.
                return (ActionBindingtype)x;
            }
            set
            {
                // Writes the typed value as the ThisPartyActionBinding child through the library's
                // SetElement.
                SetElement(XName.Get("ThisPartyActionBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        public string OtherPartyActionBinding
        {
            get
            {
                XElement x = this.Element(XName.Get("OtherPartyActionBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // The child's text is read as xs:IDREF, a reference to an ID attribute elsewhere
                // in the document, and is returned as a plain string.
                return XTypedServices.ParseValue<string>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
            set
            {
                // The xs:IDREF datatype is passed along so the text is written by that type's
                // rules rather than as a free string.
                SetElement(XName.Get("OtherPartyActionBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Idref).Datatype);
            }
        }
        
        public IList<CanSend> CanSend
        {
            get
            {
                // The list is built only on first access. Later reads return the same view.
                if ((this.CanSendField == null))
                {
                    // The view is bound to this element and the CanSend name, so adding to or
                    // removing from it edits the CanSend children in the XML.
                    this.CanSendField = new XTypedList<CanSend>(this, LinqToXsdTypeManager.Instance, XName.Get("CanSend", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return this.CanSendField;
            }
            set
            {
                // Assigning null only drops the cached view. The next get builds a new view over
                // whatever CanSend children the element holds.
                if ((value == null))
                {
                    this.CanSendField = null;
                }
                else
                {
                    if ((this.CanSendField == null))
                    {
                        // With no view yet, Initialize creates one bound to this element and fills
                        // it from the given list.
                        this.CanSendField = XTypedList<CanSend>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("CanSend", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    else
                    {
                        // With a view already cached, SetList replaces its contents with the given
                        // items. Callers holding the old view keep working on the same object.
                        XTypedServices.SetList<CanSend>(this.CanSendField, value);
                    }
                }
            }
        }

        /// <summary>
        /// Hands the library the shared static map from child name to CLR type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return CanReceive.localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // The namespace-qualified element name this wrapper stands for.
                return XName.Get("CanReceive", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin
        {
            get
            {
                // Marks the wrapper as generated from a global element declaration, not from a
                // named type.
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
        ///Save xml to file
        ///</summary>
        public void Save(string xmlFile)
        {
            // Untyped is the underlying XElement, so the saved output is exactly the current XML
            // tree.
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        ///Save xml to stream writer
        ///</summary>
        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        ///Save xml to xml writer
        ///</summary>
        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        ///Load xml from given uri
        ///</summary>
        public static CanReceive Load(string xmlFile)
        {
            // Reads the document from the file or URI and wraps its root element as a CanReceive.
            return XTypedServices.Load<CanReceive>(xmlFile);
        }

        /// <summary>
        ///Parse xml document from given string
        ///</summary>
        public static CanReceive Parse(string xml)
        {
            // Parses the XML text and wraps its root element as a CanReceive.
            return XTypedServices.Parse<CanReceive>(xml);
        }

        /// <summary>
        ///Do a deep clone
        ///</summary>
        public override XTypedElement Clone()
        {
            // Copies the underlying XML deeply and wraps the copy. Changes to the clone do not
            // reach this instance.
            return XTypedServices.CloneXTypedElement<CanReceive>(this);
        }

        /// <summary>
        /// Maps each child name to the CLR type used for it. OtherPartyActionBinding maps to string
        /// because its content is a simple IDREF value.
        /// </summary>
        private static void BuildElementDictionary()
        {
            localElementDictionary.Add(XName.Get("ThisPartyActionBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(ActionBindingtype));
            localElementDictionary.Add(XName.Get("OtherPartyActionBinding", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(string));
            localElementDictionary.Add(XName.Get("CanSend", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(CanSend));
        }

        /// <summary>
        /// Returns the shared sequence model built in the static constructor.
        /// </summary>
        ContentModelEntity IXMetaData.GetContentModel()
        {
            return CanReceive.contentModel;
        }
    }
    
    /// <summary>
    /// Wraps a Status element that carries only a value attribute and has no child elements, so it
    /// needs no element dictionary and no cached list.
    /// </summary>
    public class Status : XTypedElement, IXMetaData
    {
        
        /// <summary>
        ///Explicit cast from XElement to XTypedElement
        ///</summary>
        public static explicit operator Status(XElement xe)
        {
            // A null XElement converts to null. Any other element is wrapped as a Status.
            return ((xe != null) ? XTypedServices.ToXTypedElement<Status>(xe, LinqToXsdTypeManager.Instance) : null);
        }
        
        public Status()
        {
        }

        public string value
        {
            get
            {
                // The attribute is looked up with the CPPA namespace. A value attribute written
                // without that namespace is a different XName and is not found.
                XAttribute x = this.Attribute(XName.Get("value", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // The attribute text is read as xs:NMTOKEN, a single name token with no spaces.
                return XTypedServices.ParseValue<string>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
            set
            {
                // Writes the attribute in the CPPA namespace using NMTOKEN rules.
                SetAttribute(XName.Get("value", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("Status", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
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
        ///Save xml to file
        ///</summary>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        ///Save xml to stream writer
        ///</summary>
        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        ///Save xml to xml writer
        ///</summary>
        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        ///Load xml from given uri
        ///</summary>
        public static Status Load(string xmlFile)
        {
            return XTypedServices.Load<Status>(xmlFile);
        }

        /// <summary>
        ///Parse xml document from given string
        ///</summary>
        public static Status Parse(string xml)
        {
            return XTypedServices.Parse<Status>(xml);
        }

        /// <summary>
        ///Do a deep clone
        ///</summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<Status>(this);
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            // The default content model fits here because Status declares no child elements.
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Wraps a ConversationConstraints element with two optional integer attributes and no
    /// children.
    /// </summary>
    public class ConversationConstraints : XTypedElement, IXMetaData
    {
        
        /// <summary>
        ///Explicit cast from XElement to XTypedElement
        ///</summary>
        public static explicit operator ConversationConstraints(XElement xe)
        {
            return ((xe != null) ? XTypedServices.ToXTypedElement<ConversationConstraints>(xe, LinqToXsdTypeManager.Instance) : null);
        }
        
        public ConversationConstraints()
        {
        }

        public Nullable<int> invocationLimit
        {
            get
            {
                // The attribute name is qualified with the CPPA namespace, so only namespaced
                // attributes match.
                XAttribute x = this.Attribute(XName.Get("invocationLimit", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // A missing attribute gives null rather than 0. A present one is parsed as xs:int,
                // so invocationLimit="3" yields 3.
                return ((x != null) ? new Nullable<int>(XTypedServices.ParseValue<int>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype)) : null);
            }
            set
            {
                // The nullable value goes to SetAttribute together with the xs:int datatype for
                // formatting.
                SetAttribute(XName.Get("invocationLimit", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }

        public Nullable<int> concurrentConversations
        {
            get
            {
                XAttribute x = this.Attribute(XName.Get("concurrentConversations", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // Works the same way as invocationLimit: null when the attribute is absent,
                // otherwise the xs:int value, so concurrentConversations="2" yields 2.
                return ((x != null) ? new Nullable<int>(XTypedServices.ParseValue<int>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype)) : null);
            }
            set
            {
                // Written in the CPPA namespace with xs:int formatting, like invocationLimit.
                SetAttribute(XName.Get("concurrentConversations", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Int).Datatype);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("ConversationConstraints", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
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
        ///Save xml to file
        ///</summary>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        ///Save xml to stream writer
        ///</summary>
        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        ///Save xml to xml writer
        ///</summary>
        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        ///Load xml from given uri
        ///</summary>
        public static ConversationConstraints Load(string xmlFile)
        {
            return XTypedServices.Load<ConversationConstraints>(xmlFile);
        }

        /// <summary>
        ///Parse xml document from given string
        ///</summary>
        public static ConversationConstraints Parse(string xml)
        {
            return XTypedServices.Parse<ConversationConstraints>(xml);
        }

        /// <summary>
        ///Do a deep clone
        ///</summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<ConversationConstraints>(this);
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            // The default content model fits here because ConversationConstraints has attributes
            // only.
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    ///This type is used for Role element.It contains name attribute and a type URI for xlink referance.
    ///</summary>
    public class Role : XTypedElement, IXMetaData
    {
        
        /// <summary>
        ///Explicit cast from XElement to XTypedElement
        ///</summary>
        public static explicit operator Role(XElement xe)
        {
            // A null XElement converts to null. Any other element is wrapped as a Role.
            return ((xe != null) ? XTypedServices.ToXTypedElement<Role>(xe, LinqToXsdTypeManager.Instance) : null);
        }
        
        public Role()
        {
        }

        public string name
        {
            get
            {
                XAttribute x = this.Attribute(XName.Get("name", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // name is read as an ordinary xs:string, with no token or URI rules applied.
                return XTypedServices.ParseValue<string>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("name", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        public string type
        {
            get
            {
                // type and href live in the XLink namespace rather than the CPPA namespace, so in
                // the XML they must carry the XLink namespace.
                XAttribute x = this.Attribute(XName.Get("type", "http://www.w3.org/1999/xlink"));
                // The XLink type attribute is read as an xs:NMTOKEN string.
                return XTypedServices.ParseValue<string>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
            set
            {
                SetAttribute(XName.Get("type", "http://www.w3.org/1999/xlink"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken).Datatype);
            }
        }

        public Uri href
        {
            get
            {
                XAttribute x = this.Attribute(XName.Get("href", "http://www.w3.org/1999/xlink"));
                // href is parsed as xs:anyURI and returned as a System.Uri.
                return XTypedServices.ParseValue<Uri>(x, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
            set
            {
                // The Uri is written back as xs:anyURI in the XLink namespace.
                SetAttribute(XName.Get("href", "http://www.w3.org/1999/xlink"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.AnyUri).Datatype);
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                return XName.Get("Role", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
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
        ///Save xml to file
        ///</summary>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        ///Save xml to stream writer
        ///</summary>
        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        ///Save xml to xml writer
        ///</summary>
        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        ///Load xml from given uri
        ///</summary>
        public static Role Load(string xmlFile)
        {
            return XTypedServices.Load<Role>(xmlFile);
        }

        /// <summary>
        ///Parse xml document from given string
        ///</summary>
        public static Role Parse(string xml)
        {
            return XTypedServices.Parse<Role>(xml);
        }

        /// <summary>
        ///Do a deep clone
        ///</summary>
        public override XTypedElement Clone()
        {
            return XTypedServices.CloneXTypedElement<Role>(this);
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            // The default content model fits here because Role has attributes only.
            return ContentModelEntity.Default;
        }
    }
    
    /// <summary>
    /// Wraps a SignatureTransforms element that holds a repeated list of XML Signature Transform
    /// children, typed by the xmldsig wrapper classes.
    /// </summary>
    public class SignatureTransforms : XTypedElement, IXMetaData
    {
        
        /// <summary>
        /// Cache for the live Transform list view. It is created lazily by the Transform getter.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<www.w3.org.Item2000.Item09.xmldsig.Transform> TransformField;

        /// <summary>
        /// Static and shared by all instances. It is filled once by BuildElementDictionary, since a
        /// second Add of the same name would throw.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary = new Dictionary<XName, System.Type>();

        /// <summary>
        /// A one-entry sequence model reported through GetContentModel.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;

        /// <summary>
        ///Explicit cast from XElement to XTypedElement
        ///</summary>
        public static explicit operator SignatureTransforms(XElement xe)
        {
            // A null XElement converts to null. Any other element is wrapped as a
            // SignatureTransforms.
            return ((xe != null) ? XTypedServices.ToXTypedElement<SignatureTransforms>(xe, LinqToXsdTypeManager.Instance) : null);
        }

        static SignatureTransforms()
        {
            // The dictionary is filled before the content model is built, and both happen once
            // before first use of the type.
            BuildElementDictionary();
            // The only entry is Transform in the XML Signature namespace, not the CPPA namespace
            // of the parent element.
            contentModel = new SequenceContentModelEntity(
                new ContentModelEntity[]
                    {new NamedContentModelEntity(XName.Get("Transform", "http://www.w3.org/2000/09/xmldsig#"))});
        }
        
        public SignatureTransforms()
        {
        }
        
        /// <summary>
        ///Set and get element Transform
        ///</summary>
        public IList<www.w3.org.Item2000.Item09.xmldsig.Transform> Transform
        {
            get
            {
                // The view is built on first access and reused after that.
                if ((this.TransformField == null))
                {
                    // The view is bound to this element and the xmldsig Transform name, so list
                    // edits change the Transform children in the XML.
                    this.TransformField = new XTypedList<www.w3.org.Item2000.Item09.xmldsig.Transform>(this, LinqToXsdTypeManager.Instance, XName.Get("Transform", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.TransformField;
            }
            set
            {
                if ((value == null))
                {
                    // Assigning null clears only the cached view. The next get rebuilds it from
                    // the current XML.
                    this.TransformField = null;
                }
                else
                {
                    if ((this.TransformField == null))
                    {
                        // With no cached view yet, a new one is created and filled from the given
                        // list.
                        this.TransformField = XTypedList<www.w3.org.Item2000.Item09.xmldsig.Transform>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Transform", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else
                    {
                        // With a view already cached, its contents are replaced by the given
                        // items, keeping the same list object.
                        XTypedServices.SetList<www.w3.org.Item2000.Item09.xmldsig.Transform>(this.TransformField, value);
                    }
                }
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary
        {
            get
            {
                return SignatureTransforms.localElementDictionary;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName
        {
            get
            {
                // The element's own name is in the CPPA namespace even though its children are
                // xmldsig elements.
                return XName.Get("SignatureTransforms", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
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
        ///Save xml to file
        ///</summary>
        public void Save(string xmlFile)
        {
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        ///Save xml to stream writer
        ///</summary>
        public void Save(TextWriter tw)
        {
            XTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        ///Save xml to xml writer
        ///</summary>
        public void Save(XmlWriter xmlWriter)
        {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }

        /// <summary>
        ///Load xml from given uri
        ///</summary>
        public static SignatureTransforms Load(string xmlFile)
        {
            // Reads the document from the file or URI and wraps its root element as a
            // SignatureTransforms.
            return XTypedServices.Load<SignatureTransforms>(xmlFile);
        }

        /// <summary>
        ///Parse xml document from given string
        ///</summary>
        public static SignatureTransforms Parse(string xml)
        {
            return XTypedServices.Parse<SignatureTransforms>(xml);
        }

        /// <summary>
        ///Do a deep clone
        ///</summary>
        public override XTypedElement Clone()
        {
            // Copies the underlying XML deeply and wraps the copy as a new SignatureTransforms.
            return XTypedServices.CloneXTypedElement<SignatureTransforms>(this);
        }

        private static void BuildElementDictionary()
        {
            // Maps the xmldsig Transform name to its wrapper type, so the library can type those
            // children when it reads them.
            localElementDictionary.Add(XName.Get("Transform", "http://www.w3.org/2000/09/xmldsig#"), typeof(www.w3.org.Item2000.Item09.xmldsig.Transform));
        }

        ContentModelEntity IXMetaData.GetContentModel()
        {
            // Returns the shared single-entry sequence model built in the static constructor.
            return SignatureTransforms.contentModel;
        }
    }
}

#pragma warning restore 1591
