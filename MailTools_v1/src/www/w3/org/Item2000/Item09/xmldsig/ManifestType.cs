/*
 * Wraps an xmldsig ManifestType element as a typed LINQ to XSD object whose content is a sequence
 * of Reference child elements plus an optional unqualified Id attribute. The static constructor
 * builds the name-to-type dictionary and the sequence content model once per type, and the library
 * reads them back through the IXMetaData members. The Reference property exposes the children as a
 * list that is created on first use and bound to this element. Conversions, the list and the
 * metadata all pass the same shared type manager instance, so every type is resolved against one
 * registry.
 */
namespace www.w3.org.Item2000.Item09.xmldsig {
    
    /// <summary>
    ///<para>Target namespace: http://www.w3.org/2000/09/xmldsig#</para>
    ///<para>Annotation: </para>
    ///</summary>
    public class ManifestType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list wrapper over the Reference children. It stays null until the Reference
        /// getter first runs or the setter initializes it, and it belongs to each instance, while
        /// the two static fields below are shared by every ManifestType.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<Reference> ReferenceField;
        
        /// <summary>
        /// Maps the qualified name of each allowed child element to the CLR type used for it. The
        /// static constructor fills it once with the single Reference entry.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Describes the permitted children as a sequence with one named entry, Reference.
        /// GetContentModel returns it unchanged.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Casting a null XElement yields null instead of a wrapper, so
        /// (ManifestType)parent.Element(name) is null when that child is missing. Any other element
        /// is wrapped by the library against the shared type manager.
        /// </summary>
        public static explicit operator ManifestType(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<ManifestType>(xe, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        /// <summary>
        /// The dictionary must be created before BuildElementDictionary runs, because that method
        /// calls Add on the field and would throw NullReferenceException on null.
        /// </summary>
        static ManifestType() {
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"))});
        }
        
        public ManifestType() {
        }
        
        /// <summary>
        ///<para>Target namespace:     http://www.w3.org/2000/09/xmldsig#</para>
        ///<para>Type:                 Reference</para>
        ///<para>Occurrence:           occurs minOccurs=1 maxOccurs=unbounded</para>
        ///<para>Default value:        </para>
        ///<para>Global element:      &lt;Reference&gt;</para>
        ///<para>Annotation:           </para>
        ///</summary>
        public System.Collections.Generic.IList<Reference> Reference {
            get {
                if ((this.ReferenceField == null)) {
                    // First access builds the list over this element's Reference children in the
                    // xmldsig namespace, and later calls return the same wrapper.
                    this.ReferenceField = new Xml.Schema.Linq.XTypedList<Reference>(this, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return this.ReferenceField;
            }
            set {
                // Assigning null only drops the cached wrapper and makes no change to the XML in
                // this branch; the next get builds a new wrapper.
                if ((value == null)) {
                    this.ReferenceField = null;
                    return;
                }
                if ((this.ReferenceField == null)) {
                    // When no wrapper exists yet, Initialize creates one bound to this element and
                    // fills it from value in a single step.
                    this.ReferenceField = Xml.Schema.Linq.XTypedList<Reference>.Initialize(this, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"));
                    return;
                }
                // An existing wrapper is reused and its contents are replaced from value through
                // SetList.
                Xml.Schema.Linq.XTypedServices.SetList(this.ReferenceField, value);
            }
        }
        
        /// <summary>
        ///<para>Target namespace:     </para>
        ///<para>Type:                 xs:ID</para>
        ///<para>Occurrence:           optional</para>
        ///<para>Default value:        </para>
        ///<para>Use:                  optional</para>
        ///<para>Annotation:           </para>
        ///</summary>
        public string Id {
            get {
                // Id is an unqualified attribute (empty namespace), read and written with the
                // built-in xs:ID datatype.
                System.Xml.Linq.XAttribute a = this.Attribute(System.Xml.Linq.XName.Get("Id", ""));
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                this.SetAttribute(System.Xml.Linq.XName.Get("Id", ""), value, System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                return localElementDictionary;
            }
        }
        
        /// <summary>
        /// These explicit IXMetaData members give the library the schema type name, a Fragment
        /// origin and the shared type manager, and they do not appear on the public surface of the
        /// class.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("ManifestType", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement(this);
        }
        
        /// <summary>
        /// Only called from the static constructor, after the dictionary exists; calling it a
        /// second time would throw, because Dictionary.Add rejects a duplicate key.
        /// </summary>
        private static void BuildElementDictionary() {
            localElementDictionary.Add(System.Xml.Linq.XName.Get("Reference", "http://www.w3.org/2000/09/xmldsig#"), typeof(Reference));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
