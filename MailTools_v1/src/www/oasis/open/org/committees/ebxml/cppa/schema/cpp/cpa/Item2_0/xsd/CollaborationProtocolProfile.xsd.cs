/*
 * Gives typed read and write access to a CollaborationProtocolProfile XML element in the cpp-cpa
 * 2.0 namespace, built on the LinqToXsd XTypedElement base. A static constructor runs once for the
 * type and fills two shared tables: an element-name-to-CLR-type dictionary and a sequence content
 * model. The IXMetaData members hand these tables to the type manager. The repeating children
 * PartyInfo, SimplePart, Packaging and Comment are reached through lazily created XTypedList
 * fields. The single Signature child and the cppid and version attributes are read from and
 * written to the underlying element directly. Instances come from Load, Parse or the explicit
 * XElement cast, and Save and Clone work on the untyped XML.
 */
namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    using System;
    using System.IO;
    using System.Linq;
    using System.Xml;
    using System.Xml.Linq;
    using System.Xml.Schema;
    using System.Diagnostics;
    using System.Collections.Generic;
    using Xml.Schema.Linq;
    
    
    /// <summary>
    ///CollaborationProtocolProfile
    ///</summary>
    public class CollaborationProtocolProfile : XTypedElement, IXMetaData {
        
        /// <summary>
        /// Cached list over the PartyInfo children, created on first get; the other three list
        /// fields follow the same pattern for their own element names.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<PartyInfo> PartyInfoField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<SimplePart> SimplePartField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Packaging> PackagingField;
        
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private XTypedList<Comment> CommentField;
        
        /// <summary>
        /// Shared by every instance and filled once by the static constructor; the IXMetaData
        /// getter returns this same object, so adding entries at runtime would affect all profiles.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static Dictionary<XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Sequence of the five child names in the order PartyInfo, SimplePart, Packaging,
        /// Signature, Comment, returned by GetContentModel; the order of this array is the order
        /// the schema expects.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private static ContentModelEntity contentModel;
        
        /// <summary>
        ///Explicit conversion from XElement to CollaborationProtocolProfile.
        ///</summary>
        public static explicit operator CollaborationProtocolProfile(XElement xe) {
            // A null element maps to a null profile instead of being passed to the type services.
            if ((xe == null)) {
                return null;
            }
            return XTypedServices.ToXTypedElement<CollaborationProtocolProfile>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary has to be created before BuildElementDictionary runs, because that method
        /// calls Add on it directly and would hit a null reference otherwise.
        /// </summary>
        static CollaborationProtocolProfile() {
            localElementDictionary = new Dictionary<XName, System.Type>();
            BuildElementDictionary();
            // Each entry is a NamedContentModelEntity keyed by the qualified child name; Signature
            // belongs to the cpp-cpa namespace here, like the other four.
            contentModel = new SequenceContentModelEntity(new ContentModelEntity[] {
                        new NamedContentModelEntity(XName.Get("PartyInfo", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new NamedContentModelEntity(XName.Get("SimplePart", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new NamedContentModelEntity(XName.Get("Packaging", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new NamedContentModelEntity(XName.Get("Signature", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new NamedContentModelEntity(XName.Get("Comment", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
        }
        
        /// <summary>
        ///Default constructor for CollaborationProtocolProfile. At present, it is recommended that an XTypedElement be constructed from an XContainer extension,
        ///like XDocument, XElement or XStreamingElement.
        ///</summary>
        public CollaborationProtocolProfile() {
        }
        
        /// <summary>
        /// The getter never returns null: if the field is empty, it builds a new list bound to this
        /// element and the PartyInfo name. SimplePart, Packaging and Comment behave the same way.
        /// </summary>
        public IList<PartyInfo> PartyInfo {
            get {
                // Lazy creation means a profile that never touches PartyInfo allocates no list.
                if ((this.PartyInfoField == null)) {
                    this.PartyInfoField = new XTypedList<PartyInfo>(this, LinqToXsdTypeManager.Instance, XName.Get("PartyInfo", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return this.PartyInfoField;
            }
            set {
                // Assigning null only drops the cached list, and this code does not touch the XML.
                // The next get then builds a fresh list for the same element name.
                if ((value == null)) {
                    this.PartyInfoField = null;
                }
                else {
                    // With no cached list yet, Initialize builds one from the supplied values.
                    // With a cached list, SetList reuses it, so references already handed out stay
                    // bound to this element.
                    if ((this.PartyInfoField == null)) {
                        this.PartyInfoField = XTypedList<PartyInfo>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("PartyInfo", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    else {
                        XTypedServices.SetList<PartyInfo>(this.PartyInfoField, value);
                    }
                }
            }
        }
        
        public IList<SimplePart> SimplePart {
            get {
                if ((this.SimplePartField == null)) {
                    this.SimplePartField = new XTypedList<SimplePart>(this, LinqToXsdTypeManager.Instance, XName.Get("SimplePart", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return this.SimplePartField;
            }
            set {
                if ((value == null)) {
                    this.SimplePartField = null;
                }
                else {
                    if ((this.SimplePartField == null)) {
                        this.SimplePartField = XTypedList<SimplePart>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("SimplePart", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    else {
                        XTypedServices.SetList<SimplePart>(this.SimplePartField, value);
                    }
                }
            }
        }
        
        public IList<Packaging> Packaging {
            get {
                if ((this.PackagingField == null)) {
                    this.PackagingField = new XTypedList<Packaging>(this, LinqToXsdTypeManager.Instance, XName.Get("Packaging", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return this.PackagingField;
            }
            set {
                if ((value == null)) {
                    this.PackagingField = null;
                }
                else {
                    if ((this.PackagingField == null)) {
                        this.PackagingField = XTypedList<Packaging>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Packaging", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    else {
                        XTypedServices.SetList<Packaging>(this.PackagingField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// Unlike the list properties, Signature is a single optional child, so nothing is cached
        /// and every get looks the child up again.
        /// </summary>
        public Signature Signature {
            get {
                // Returns null when there is no child with the qualified name Signature; otherwise
                // the found XElement is cast to the Signature type.
                var xresult = base.Element(XName.Get("Signature", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                if ((xresult != null)) {
                    return ((Signature)(xresult));
                }
                return null;
            }
            set {
                // The whole child update is handed to SetElement with the qualified Signature
                // name, including the case where value is null.
                this.SetElement(XName.Get("Signature", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        public IList<Comment> Comment {
            get {
                if ((this.CommentField == null)) {
                    this.CommentField = new XTypedList<Comment>(this, LinqToXsdTypeManager.Instance, XName.Get("Comment", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return this.CommentField;
            }
            set {
                if ((value == null)) {
                    this.CommentField = null;
                }
                else {
                    if ((this.CommentField == null)) {
                        this.CommentField = XTypedList<Comment>.Initialize(this, LinqToXsdTypeManager.Instance, value, XName.Get("Comment", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    else {
                        XTypedServices.SetList<Comment>(this.CommentField, value);
                    }
                }
            }
        }
        
        /// <summary>
        /// The attribute name is qualified with the cpp-cpa namespace, so an unqualified cppid
        /// attribute in the XML would not match this lookup. The version property below is built
        /// the same way.
        /// </summary>
        public String cppid {
            get {
                // ParseValue converts the attribute text using the built-in xs:string datatype;
                // the setter writes with the same datatype, so reads and writes stay symmetric.
                var xresult = base.Attribute(XName.Get("cppid", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return XTypedServices.ParseValue<String>(xresult, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("cppid", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }
        
        public String version {
            get {
                var xresult = base.Attribute(XName.Get("version", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                return XTypedServices.ParseValue<String>(xresult, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
            set {
                this.SetAttribute(XName.Get("version", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.String).Datatype);
            }
        }

        /// <summary>
        /// Returns the shared static dictionary, not a copy, so the type manager can resolve each
        /// child name to its CLR type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        Dictionary<XName, System.Type> IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }

        /// <summary>
        /// The qualified name the type manager uses to recognise this element: local name
        /// CollaborationProtocolProfile in the cpp-cpa 2.0 namespace.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        XName IXMetaData.SchemaName {
            get {
                return XName.Get("CollaborationProtocolProfile", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }

        /// <summary>
        /// Reports that this class comes from a global element declaration and not from a named
        /// complex type.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        SchemaOrigin IXMetaData.TypeOrigin {
            get {
                return SchemaOrigin.Element;
            }
        }

        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        ILinqToXsdTypeManager IXMetaData.TypeManager {
            get {
                return LinqToXsdTypeManager.Instance;
            }
        }

        /// <summary>
        ///Saves the XML to a file, given a file name.
        ///</summary>
        /// <param name="xmlFile">
        ///The name of the file where to save the XML.
        ///</param>
        public void Save(String xmlFile) {
            // Each Save overload writes this.Untyped, the plain XElement behind the typed wrapper,
            // so what gets written is whatever that element holds at call time.
            XTypedServices.Save(xmlFile, this.Untyped);
        }

        /// <summary>
        ///Saves the untyped XML from the XML document to a TextWriter.
        ///</summary>
        /// <param name="tw">
        ///The TextWriter to save the XML to.
        ///</param>
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, this.Untyped);
        }

        /// <summary>
        ///Saves XML to an XmlWriter
        ///</summary>
        /// <param name="xmlWriter">
        ///The XmlWriter to save the XML to.
        ///</param>
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Load an CollaborationProtocolProfile from a file using the file name.
        ///</summary>
        /// <param name="xmlFile">
        ///A file containing XML, which will be the source for the CollaborationProtocolProfile.
        ///</param>
        public static CollaborationProtocolProfile Load(String xmlFile) {
            // Load and Parse both go through XTypedServices with this class as the type argument,
            // so the result is typed as CollaborationProtocolProfile.
            return XTypedServices.Load<CollaborationProtocolProfile>(xmlFile);
        }
        
        /// <summary>
        ///Parse a string containing XML in order to initialize an CollaborationProtocolProfile.
        ///</summary>
        /// <param name="xml">
        ///The string containing XML, which will be the source for the XTypedElement.
        ///</param>
        public static CollaborationProtocolProfile Parse(String xml) {
            return XTypedServices.Parse<CollaborationProtocolProfile>(xml);
        }
        
        /// <summary>
        ///Return a copy of the element.
        ///</summary>
        public override XTypedElement Clone() {
            // Cloning is delegated to XTypedServices with this class as the type argument, so the
            // returned XTypedElement is a CollaborationProtocolProfile.
            return XTypedServices.CloneXTypedElement<CollaborationProtocolProfile>(this);
        }
        
        /// <summary>
        /// Adds exactly five entries, one per child in the content model. Dictionary.Add throws on
        /// a duplicate key, so each name may appear only once here.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(XName.Get("PartyInfo", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(PartyInfo));
            localElementDictionary.Add(XName.Get("SimplePart", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(SimplePart));
            localElementDictionary.Add(XName.Get("Packaging", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(Packaging));
            localElementDictionary.Add(XName.Get("Signature", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(Signature));
            localElementDictionary.Add(XName.Get("Comment", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(Comment));
        }
        
        /// <summary>
        ///Get content model.
        ///</summary>
        ContentModelEntity IXMetaData.GetContentModel() {
            // Returns the static sequence built in the static constructor; all instances share it.
            return contentModel;
        }
    }
}
