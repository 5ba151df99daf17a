/*
 * Maps the Packaging element of the ebXML CPP/CPA 2.0 schema onto nested typed wrappers over LINQ
 * to XML elements, so callers work with properties instead of raw XElements. Packaging holds a
 * ProcessingCapabilities child with parse and generate flags, plus a list of CompositeList
 * children. Each CompositeList holds lists of Encapsulation and Composite entries, and these in
 * turn wrap Constituent elements. Every property reads from or writes to the underlying XML
 * through the Xml.Schema.Linq library, with list properties bound to child elements by qualified
 * name. Before any instance is used, each type's static constructor fills a shared name-to-type
 * dictionary and, where the type has one, a sequence content model; the IXMetaData members hand
 * both to the library together with the shared LinqToXsdTypeManager.Instance.
 */
namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    
    
    /// <summary>
    ///Generated from schema type {http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd}Packaging
    ///Target XSD file: cpp-cpa-2_0.xsd
    /// </summary>
    public class Packaging : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list wrapper over this element's CompositeList children. It stays null until the
        /// CompositeList getter first runs, and it is reset to null when null is assigned to that
        /// property.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<CompositeListLocalType> CompositeListField;
        
        /// <summary>
        /// Maps each child element name that Packaging exposes to the wrapper type used for it. It
        /// is shared by all instances, created and filled once in the static constructor, and
        /// handed to the library through LocalElementsDictionary.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Two-entry sequence built in the static constructor, recording that
        /// ProcessingCapabilities comes before CompositeList. GetContentModel returns it so the
        /// library knows the schema order of this element's children.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Wraps the ProcessingCapabilities child, whose content is only the boolean attributes
        /// parse and generate. It has no child elements, so it builds neither a dictionary nor a
        /// sequence and reports the library's default content model.
        /// </summary>
        public class ProcessingCapabilitiesLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
            /// <summary>
            ///Explicit conversion from XElement.
            ///</summary>
            public static explicit operator ProcessingCapabilitiesLocalType(System.Xml.Linq.XElement xe) {
                // A null element yields a null wrapper instead of an exception, so casting the
                // result of Element() for a missing child gives null.
                if ((xe == null)) {
                    return null;
                }
                // For a non-null element, the library wraps it and uses the shared type manager to
                // resolve wrapper types for anything beneath it. Reads and writes through the
                // wrapper then act on that same element.
                return Xml.Schema.Linq.XTypedServices.ToXTypedElement<ProcessingCapabilitiesLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            
            /// <summary>
            ///Default constructor. Maps to empty element or empty complex type. ()
            ///</summary>
            public ProcessingCapabilitiesLocalType() {
            }
            
            /// <remarks>
            ///Generated from property schema element {http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd}@parse
            ///</remarks>
            public bool parse {
                get {
                    // The attribute is looked up in the schema's target namespace, not the empty
                    // namespace, so an unqualified parse attribute in the XML does not match this
                    // name.
                    System.Xml.Linq.XAttribute a = Attribute(System.Xml.Linq.XName.Get("parse", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    // The attribute text is converted with the xs:boolean datatype, whose lexical
                    // forms are true, false, 1 and 0.
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
                set {
                    // Writes the value back as a namespaced attribute, formatted by the same
                    // xs:boolean datatype that the getter uses to read it.
                    SetAttribute(System.Xml.Linq.XName.Get("parse", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            
            /// <remarks>
            ///Generated from property schema element {http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd}@generate
            ///</remarks>
            public bool generate {
                get {
                    // Same namespaced lookup as parse, but against the generate attribute; the two
                    // flags are stored independently.
                    System.Xml.Linq.XAttribute a = Attribute(System.Xml.Linq.XName.Get("generate", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    return Xml.Schema.Linq.XTypedServices.ParseValue<bool>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
                set {
                    // Setting generate leaves parse untouched, since each writes only its own
                    // attribute.
                    SetAttribute(System.Xml.Linq.XName.Get("generate", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
                }
            }
            
            /// <summary>
            /// Reports the qualified name ProcessingCapabilities in the schema's target namespace.
            /// This is the same name that Packaging's property and dictionary use for this child.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
                get {
                    return System.Xml.Linq.XName.Get("ProcessingCapabilities", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
                }
            }
            
            /// <summary>
            /// Fragment marks this as a type local to its parent element, as opposed to Packaging,
            /// which reports Element as a top-level schema element.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
                get {
                    return Xml.Schema.Linq.SchemaOrigin.Fragment;
                }
            }
            
            /// <summary>
            /// Every type in this file returns the same singleton manager, so nested children are
            /// all resolved through one registry.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }
            
            /// <summary>
            ///Creates a deep copy of this element.
            ///</summary>
            public override Xml.Schema.Linq.XTypedElement Clone() {
                // The type argument fixes the copy's runtime type to this nested class, so casting
                // the result back to ProcessingCapabilitiesLocalType succeeds.
                return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Packaging.ProcessingCapabilitiesLocalType>(this);
            }
            
            /// <summary>
            ///Returns the associated <c>ContentModelEntity</c>
            /// </summary>
            Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
                // This element carries only attributes, so no sequence is built for it and the
                // library default is returned.
                return Xml.Schema.Linq.ContentModelEntity.Default;
            }
        }
        
        /// <summary>
        /// Wraps one CompositeList child, exposing its Encapsulation and Composite children as two
        /// separate lists. Each list selects child elements by its own name only.
        /// </summary>
        public class CompositeListLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
            
            /// <summary>
            /// Lazily created wrapper over the Encapsulation children. See the Encapsulation
            /// property for how it is created, refilled and reset.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Xml.Schema.Linq.XTypedList<EncapsulationLocalType> EncapsulationField;
            
            /// <summary>
            /// Lazily created wrapper over the Composite children, managed by the Composite
            /// property in the same way.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private Xml.Schema.Linq.XTypedList<CompositeLocalType> CompositeField;
            
            /// <summary>
            /// Holds the two child names, Encapsulation and Composite, with their wrapper types. It
            /// is filled in this type's static constructor.
            /// </summary>
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
            
            /// <summary>
            /// Wraps an Encapsulation entry, which has a single Constituent child plus id, mimetype
            /// and mimeparameters attributes.
            /// </summary>
            public class EncapsulationLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
                
                /// <summary>
                /// Name-to-type map with one entry, for the Constituent child; it is shared by all
                /// instances.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
                
                /// <summary>
                /// One-entry sequence naming Constituent, built once in the static constructor and
                /// returned by GetContentModel.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                private static Xml.Schema.Linq.ContentModelEntity contentModel;
                
                /// <summary>
                /// The dictionary must be assigned before BuildElementDictionary runs, because that
                /// method adds to the field and would fail on null. Any exception here fails type
                /// initialization, and the type then cannot be used at all.
                /// </summary>
                static EncapsulationLocalType() {
                    EncapsulationLocalType.localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                    BuildElementDictionary();
                    // The sequence holds a single named entry, Constituent, matching the only
                    // child element this type exposes.
                    EncapsulationLocalType.contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Constituent", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
                }
                
                /// <summary>
                ///Explicit conversion from XElement.
                ///</summary>
                public static explicit operator EncapsulationLocalType(System.Xml.Linq.XElement xe) {
                    if ((xe == null)) {
                        return null;
                    }
                    return Xml.Schema.Linq.XTypedServices.ToXTypedElement<EncapsulationLocalType>(xe, LinqToXsdTypeManager.Instance);
                }
                
                /// <summary>
                ///Default constructor. Maps to empty element or empty complex type. ()
                ///</summary>
                public EncapsulationLocalType() {
                }
                
                /// <remarks>
                ///Generated from property schema element {http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd}Constituent
                ///</remarks>
                public Constituent Constituent {
                    get {
                        // Element returns the first child with this qualified name, or null if
                        // there is none. Any further Constituent children are not reachable
                        // through this property.
                        System.Xml.Linq.XElement a = Element(System.Xml.Linq.XName.Get("Constituent", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                        // The conversion to the Constituent wrapper goes through Constituent's own
                        // explicit operator.
                        return ((Constituent)(a));
                    }
                    set {
                        // SetElement passes the value to the library, which stores it under this
                        // element as the Constituent child.
                        SetElement(System.Xml.Linq.XName.Get("Constituent", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
                    }
                }
                
                /// <remarks>
                ///Generated from property schema element {http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd}@id
                ///</remarks>
                public string id {
                    get {
                        // The id attribute is also qualified with the schema's target namespace.
                        System.Xml.Linq.XAttribute a = Attribute(System.Xml.Linq.XName.Get("id", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                        // The value is read with the xs:ID datatype. Under XML Schema rules, its
                        // values must be NCNames such as enc1 and must be unique within a
                        // document.
                        return Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
                    }
                    set {
                        SetAttribute(System.Xml.Linq.XName.Get("id", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
                    }
                }
                
                /// <remarks>
                ///Generated from property schema element {http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd}@mimetype
                ///</remarks>
                public string mimetype {
                    get {
                        System.Xml.Linq.XAttribute a = Attribute(System.Xml.Linq.XName.Get("mimetype", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                        // mimetype is a plain xs:string, so its text is returned without any
                        // further constraint.
                        return Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                    set {
                        SetAttribute(System.Xml.Linq.XName.Get("mimetype", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                }
                
                /// <remarks>
                ///Generated from property schema element {http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd}@mimeparameters
                ///</remarks>
                public string mimeparameters {
                    get {
                        System.Xml.Linq.XAttribute a = Attribute(System.Xml.Linq.XName.Get("mimeparameters", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                        // mimeparameters is also a plain xs:string, kept separate from mimetype in
                        // its own attribute.
                        return Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                    set {
                        SetAttribute(System.Xml.Linq.XName.Get("mimeparameters", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                }
                
                /// <summary>
                /// Gives the library the shared dictionary, so it can map the Constituent child
                /// name to its wrapper type.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                    get {
                        return localElementDictionary;
                    }
                }
                
                /// <summary>
                /// Reports the qualified name Encapsulation, the same key that
                /// CompositeListLocalType registers for this type.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
                    get {
                        return System.Xml.Linq.XName.Get("Encapsulation", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
                    }
                }
                
                /// <summary>
                /// Fragment: this type is local to CompositeList and is not a top-level element.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
                    get {
                        return Xml.Schema.Linq.SchemaOrigin.Fragment;
                    }
                }
                
                /// <summary>
                /// Returns the same shared manager that the explicit operator passes to the
                /// library.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                    get {
                        return LinqToXsdTypeManager.Instance;
                    }
                }
                
                /// <summary>
                ///Creates a deep copy of this element.
                ///</summary>
                public override Xml.Schema.Linq.XTypedElement Clone() {
                    // The type argument keeps the copy typed as EncapsulationLocalType.
                    return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Packaging.CompositeListLocalType.EncapsulationLocalType>(this);
                }
                
                /// <summary>
                /// Called only from the static constructor, after the dictionary exists.
                /// Dictionary.Add throws on a repeated key, so each child name may be registered
                /// once.
                /// </summary>
                private static void BuildElementDictionary() {
                    localElementDictionary.Add(System.Xml.Linq.XName.Get("Constituent", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(Constituent));
                }
                
                /// <summary>
                ///Returns the associated <c>ContentModelEntity</c>
                /// </summary>
                Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
                    // Returns the sequence built in the static constructor; the same object is
                    // shared by all instances.
                    return contentModel;
                }
            }
            
            /// <summary>
            /// Wraps a Composite entry. It has the same three attributes as Encapsulation but holds
            /// a list of Constituent children instead of a single one.
            /// </summary>
            public class CompositeLocalType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
                
                /// <summary>
                /// Cached list over the Constituent children, created on the first read of the
                /// Constituent property.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                private Xml.Schema.Linq.XTypedList<Constituent> ConstituentField;
                
                /// <summary>
                /// One-entry map from the Constituent name to its wrapper type, filled in the
                /// static constructor.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
                
                /// <summary>
                /// One-entry sequence naming Constituent, returned by GetContentModel.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                private static Xml.Schema.Linq.ContentModelEntity contentModel;
                
                /// <summary>
                /// Same initialization order as in EncapsulationLocalType: create the dictionary,
                /// fill it, then build the one-entry sequence.
                /// </summary>
                static CompositeLocalType() {
                    CompositeLocalType.localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                    BuildElementDictionary();
                    CompositeLocalType.contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                                new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Constituent", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
                }
                
                /// <summary>
                ///Explicit conversion from XElement.
                ///</summary>
                public static explicit operator CompositeLocalType(System.Xml.Linq.XElement xe) {
                    // A null element yields a null wrapper instead of throwing.
                    if ((xe == null)) {
                        return null;
                    }
                    return Xml.Schema.Linq.XTypedServices.ToXTypedElement<CompositeLocalType>(xe, LinqToXsdTypeManager.Instance);
                }
                
                /// <summary>
                ///Default constructor. Maps to empty element or empty complex type. ()
                ///</summary>
                public CompositeLocalType() {
                }
                
                /// <remarks>
                ///Generated from property schema element {http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd}Constituent
                ///</remarks>
                public System.Collections.Generic.IList<Constituent> Constituent {
                    get {
                        // The first read creates a list bound to this element and the Constituent
                        // name, and later reads return that same object. Items added through it
                        // become Constituent child elements of this element.
                        if ((this.ConstituentField == null)) {
                            this.ConstituentField = new Xml.Schema.Linq.XTypedList<Constituent>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Constituent", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                        }
                        return this.ConstituentField;
                    }
                    set {
                        // Assigning null only drops the cached wrapper; this setter removes no
                        // child elements. The next read builds a fresh list over whatever
                        // Constituent children remain.
                        if ((value == null)) {
                            this.ConstituentField = null;
                        }
                        else {
                            if ((this.ConstituentField == null)) {
                                // With no cached wrapper, Initialize builds one bound to this
                                // element and fills it from the given items.
                                this.ConstituentField = Xml.Schema.Linq.XTypedList<Constituent>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Constituent", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                            }
                            else {
                                // With a cached wrapper, SetList replaces that list's contents.
                                // Because the field keeps the same object, references handed out
                                // earlier see the new contents.
                                Xml.Schema.Linq.XTypedServices.SetList(this.ConstituentField, value);
                            }
                        }
                    }
                }
                
                /// <remarks>
                ///Generated from property schema element {http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd}@id
                ///</remarks>
                public string id {
                    get {
                        System.Xml.Linq.XAttribute a = Attribute(System.Xml.Linq.XName.Get("id", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                        // id uses the xs:ID datatype here too, so the value must be an NCName.
                        return Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
                    }
                    set {
                        SetAttribute(System.Xml.Linq.XName.Get("id", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
                    }
                }
                
                /// <remarks>
                ///Generated from property schema element {http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd}@mimetype
                ///</remarks>
                public string mimetype {
                    get {
                        System.Xml.Linq.XAttribute a = Attribute(System.Xml.Linq.XName.Get("mimetype", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                        // mimetype is read as a plain xs:string.
                        return Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                    set {
                        SetAttribute(System.Xml.Linq.XName.Get("mimetype", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                }
                
                /// <remarks>
                ///Generated from property schema element {http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd}@mimeparameters
                ///</remarks>
                public string mimeparameters {
                    get {
                        System.Xml.Linq.XAttribute a = Attribute(System.Xml.Linq.XName.Get("mimeparameters", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                        // mimeparameters is read as a plain xs:string.
                        return Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                    set {
                        SetAttribute(System.Xml.Linq.XName.Get("mimeparameters", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.String).Datatype);
                    }
                }
                
                /// <summary>
                /// Gives the library the map from the Constituent name to its wrapper type.
                /// </summary>
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                    get {
                        return localElementDictionary;
                    }
                }
                
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
                    get {
                        // Reports the qualified name Composite, the key under which
                        // CompositeListLocalType registers this type.
                        return System.Xml.Linq.XName.Get("Composite", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
                    }
                }
                
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
                    get {
                        // Fragment: this type is local to CompositeList.
                        return Xml.Schema.Linq.SchemaOrigin.Fragment;
                    }
                }
                
                [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
                Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                    get {
                        return LinqToXsdTypeManager.Instance;
                    }
                }
                
                /// <summary>
                ///Creates a deep copy of this element.
                ///</summary>
                public override Xml.Schema.Linq.XTypedElement Clone() {
                    // The type argument keeps the copy typed as CompositeLocalType.
                    return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Packaging.CompositeListLocalType.CompositeLocalType>(this);
                }
                
                private static void BuildElementDictionary() {
                    // The single registration must match the name used by the Constituent list
                    // property, or children found by that name would have no mapped type.
                    localElementDictionary.Add(System.Xml.Linq.XName.Get("Constituent", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(Constituent));
                }
                
                /// <summary>
                ///Returns the associated <c>ContentModelEntity</c>
                /// </summary>
                Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
                    // Returns the shared one-entry sequence.
                    return contentModel;
                }
            }
            
            /// <summary>
            /// Only the dictionary is set up here. Unlike its nested types, this type keeps no
            /// content model field, and GetContentModel returns the default.
            /// </summary>
            static CompositeListLocalType() {
                CompositeListLocalType.localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
                BuildElementDictionary();
            }
            
            /// <summary>
            ///Explicit conversion from XElement.
            ///</summary>
            public static explicit operator CompositeListLocalType(System.Xml.Linq.XElement xe) {
                // A null element yields a null wrapper instead of throwing.
                if ((xe == null)) {
                    return null;
                }
                // Wraps a non-null element through the shared type manager, which also resolves
                // the Encapsulation and Composite children.
                return Xml.Schema.Linq.XTypedServices.ToXTypedElement<CompositeListLocalType>(xe, LinqToXsdTypeManager.Instance);
            }
            
            /// <summary>
            ///Default constructor. Maps to empty element or empty complex type. ()
            ///</summary>
            public CompositeListLocalType() {
            }
            
            /// <remarks>
            ///Generated from property schema element {http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd}Encapsulation
            ///</remarks>
            public System.Collections.Generic.IList<EncapsulationLocalType> Encapsulation {
                get {
                    // Lazy creation. For example, reading Encapsulation on a CompositeList with
                    // two Encapsulation children gives a list whose Count is 2, and adding an item
                    // through it adds a third Encapsulation child.
                    if ((this.EncapsulationField == null)) {
                        this.EncapsulationField = new Xml.Schema.Linq.XTypedList<EncapsulationLocalType>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Encapsulation", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    return this.EncapsulationField;
                }
                set {
                    if ((value == null)) {
                        // Assigning null discards only the cached wrapper and does not remove any
                        // Encapsulation elements.
                        this.EncapsulationField = null;
                    }
                    else {
                        if ((this.EncapsulationField == null)) {
                            // With no cached list, Initialize creates one bound to the
                            // Encapsulation name and fills it from the value.
                            this.EncapsulationField = Xml.Schema.Linq.XTypedList<EncapsulationLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Encapsulation", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                        }
                        else {
                            // With a cached list, its contents are replaced in place.
                            Xml.Schema.Linq.XTypedServices.SetList(this.EncapsulationField, value);
                        }
                    }
                }
            }
            
            /// <remarks>
            ///Generated from property schema element {http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd}Composite
            ///</remarks>
            public System.Collections.Generic.IList<CompositeLocalType> Composite {
                get {
                    // Same lazy pattern for Composite. The two lists are independent, and each
                    // sees only the children with its own name.
                    if ((this.CompositeField == null)) {
                        this.CompositeField = new Xml.Schema.Linq.XTypedList<CompositeLocalType>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Composite", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    return this.CompositeField;
                }
                set {
                    if ((value == null)) {
                        // Null discards only the cached Composite wrapper.
                        this.CompositeField = null;
                    }
                    else {
                        if ((this.CompositeField == null)) {
                            this.CompositeField = Xml.Schema.Linq.XTypedList<CompositeLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Composite", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                        }
                        else {
                            // Replaces the contents of the cached Composite list in place.
                            Xml.Schema.Linq.XTypedServices.SetList(this.CompositeField, value);
                        }
                    }
                }
            }
            
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
                get {
                    // Exposes the two-entry map to the library.
                    return localElementDictionary;
                }
            }
            
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
                get {
                    // Reports the qualified name CompositeList, as registered by Packaging.
                    return System.Xml.Linq.XName.Get("CompositeList", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
                }
            }
            
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
                get {
                    // Fragment: this type is local to Packaging.
                    return Xml.Schema.Linq.SchemaOrigin.Fragment;
                }
            }
            
            [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
            Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
                get {
                    return LinqToXsdTypeManager.Instance;
                }
            }
            
            /// <summary>
            ///Creates a deep copy of this element.
            ///</summary>
            public override Xml.Schema.Linq.XTypedElement Clone() {
                // The type argument keeps the copy typed as CompositeListLocalType.
                return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Packaging.CompositeListLocalType>(this);
            }
            
            /// <summary>
            /// Each child name that this type exposes as a list is registered here with its wrapper
            /// type, once per name.
            /// </summary>
            private static void BuildElementDictionary() {
                localElementDictionary.Add(System.Xml.Linq.XName.Get("Encapsulation", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(EncapsulationLocalType));
                localElementDictionary.Add(System.Xml.Linq.XName.Get("Composite", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(CompositeLocalType));
            }
            
            /// <summary>
            ///Returns the associated <c>ContentModelEntity</c>
            /// </summary>
            Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
                // Returns the library default instead of a sequence, so this type describes no
                // order between its Encapsulation and Composite children.
                return Xml.Schema.Linq.ContentModelEntity.Default;
            }
        }
        
        /// <remarks>
        ///Generated from property schema element {http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd}ProcessingCapabilities
        ///</remarks>
        public ProcessingCapabilitiesLocalType ProcessingCapabilities {
            get {
                // Element returns null when no ProcessingCapabilities child exists.
                System.Xml.Linq.XElement a = Element(System.Xml.Linq.XName.Get("ProcessingCapabilities", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // The cast then yields null through the operator's null check, so callers must
                // test the result before reading parse or generate.
                return ((ProcessingCapabilitiesLocalType)(a));
            }
            set {
                // The library places the child using this type's content model, under which
                // ProcessingCapabilities precedes CompositeList.
                SetElement(System.Xml.Linq.XName.Get("ProcessingCapabilities", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value);
            }
        }
        
        /// <remarks>
        ///Generated from property schema element {http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd}CompositeList
        ///</remarks>
        public System.Collections.Generic.IList<CompositeListLocalType> CompositeList {
            get {
                // The first read binds a list to the CompositeList children of this element; later
                // reads reuse it.
                if ((this.CompositeListField == null)) {
                    this.CompositeListField = new Xml.Schema.Linq.XTypedList<CompositeListLocalType>(this, LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("CompositeList", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                }
                return this.CompositeListField;
            }
            set {
                if ((value == null)) {
                    // Assigning null discards only the cached wrapper; existing CompositeList
                    // elements stay in the XML.
                    this.CompositeListField = null;
                }
                else {
                    if ((this.CompositeListField == null)) {
                        // With no cached list, Initialize creates one from the given items.
                        this.CompositeListField = Xml.Schema.Linq.XTypedList<CompositeListLocalType>.Initialize(this, LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("CompositeList", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                    }
                    else {
                        // With a cached list, its contents are replaced in place, keeping the same
                        // list object.
                        Xml.Schema.Linq.XTypedServices.SetList(this.CompositeListField, value);
                    }
                }
            }
        }
        
        /// <remarks>
        ///Generated from property schema element {http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd}@id
        ///</remarks>
        public string id {
            get {
                System.Xml.Linq.XAttribute a = Attribute(System.Xml.Linq.XName.Get("id", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"));
                // The top-level id is also parsed as xs:ID, so it must be an NCName.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                SetAttribute(System.Xml.Linq.XName.Get("id", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        /// <summary>
        /// Exposes the ProcessingCapabilities and CompositeList mappings to the library.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                // Reports the qualified name Packaging in the schema's target namespace.
                return System.Xml.Linq.XName.Get("Packaging", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Element marks Packaging as a top-level schema element. It is the only type here
                // with Load, Parse and Save.
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                // Returns the same shared manager used by the Load, Parse and cast paths.
                return LinqToXsdTypeManager.Instance;
            }
        }
        
        /// <summary>
        ///Saves a XML file containing of this instance.
        ///</summary>
        /// <param name="xmlFile">The XML filename.</param>
        public void Save(string xmlFile) {
            // Untyped is the underlying XElement, and the library writes it to the named file.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        /// <summary>
        ///Saves a XML file containing of this instance.
        ///</summary>
        /// <param name="tw">The <see cref="System.IO.TextWriter"/> to which to write the XML data.</param>
        public void Save(System.IO.TextWriter tw) {
            // Same as the file overload, but writes to a caller-supplied TextWriter.
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        /// <summary>
        ///Saves a XML file containing of this instance.
        ///</summary>
        /// <param name="xmlWriter">The <see cref="System.Xml.XmlWriter"/> to which to write the XML data.</param>
        public void Save(System.Xml.XmlWriter xmlWriter) {
            // Same as the file overload, but writes through a caller-supplied XmlWriter.
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        /// <summary>
        ///Loads an instance of {http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd}Packaging from an XML file.
        ///</summary>
        /// <param name="xmlFile">The XML file containing data.</param>
        public static Packaging Load(string xmlFile) {
            // Reads the file and returns a Packaging wrapper over its root element.
            return Xml.Schema.Linq.XTypedServices.Load<Packaging>(xmlFile);
        }
        
        /// <summary>
        ///Parses a given XML to return an instance of {http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd}Packaging.
        ///</summary>
        /// <param name="xml">The xml.</param>
        public static Packaging Parse(string xml) {
            // Takes XML text rather than a file path and returns a Packaging wrapper over the
            // parsed root.
            return Xml.Schema.Linq.XTypedServices.Parse<Packaging>(xml);
        }
        
        /// <summary>
        ///Explicit conversion from XElement.
        ///</summary>
        public static explicit operator Packaging(System.Xml.Linq.XElement xe) {
            // A null element gives a null Packaging instead of an exception.
            if ((xe == null)) {
                return null;
            }
            // Wraps a non-null element through the shared type manager.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Packaging>(xe, LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        ///Default constructor. Maps to empty element or empty complex type. ()
        ///</summary>
        public Packaging() {
        }
        
        /// <summary>
        ///Creates a deep copy of this element.
        ///</summary>
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // The type argument makes the deep copy a Packaging.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<Packaging>(this);
        }
        
        /// <summary>
        /// Called once from the static constructor. Dictionary.Add throws on a duplicate, so each
        /// child name is added exactly once.
        /// </summary>
        private static void BuildElementDictionary() {
            Packaging.localElementDictionary.Add(System.Xml.Linq.XName.Get("ProcessingCapabilities", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(ProcessingCapabilitiesLocalType));
            Packaging.localElementDictionary.Add(System.Xml.Linq.XName.Get("CompositeList", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"), typeof(CompositeListLocalType));
        }
        
        /// <summary>
        /// Order matters here: the dictionary is created first so that BuildElementDictionary has a
        /// target, and the content model is built afterwards.
        /// </summary>
        static Packaging() {
            Packaging.localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            // The entries follow schema order: ProcessingCapabilities first, then CompositeList.
            Packaging.contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("ProcessingCapabilities", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd")),
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("CompositeList", "http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd"))});
        }
        
        /// <summary>
        ///Returns the associated <c>ContentModelEntity</c>
        /// </summary>
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the two-entry sequence, shared by all Packaging instances.
            return contentModel;
        }
    }
}
