/*
 * Wraps an xmldsig element whose content is a run of SignatureProperty children and which carries
 * an Id attribute. The children are exposed as a typed list that is created on the first read and
 * reused after that. Id is read and written directly on the element, as an unqualified xs:ID
 * attribute. The static constructor builds a one-entry name-to-type dictionary and a sequence
 * model, which the explicit IXMetaData members hand to the LINQ to XSD runtime.
 */
#pragma warning disable 1591

namespace www.w3.org.Item2000.Item09.xmldsig {
    
    
    /// <summary>
    ///Container for the &lt;SignatureProperty&gt; element.
    ///</summary>
    public class SignaturePropertiesType : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Cached list of the SignatureProperty children. It is null until the first read or a
        /// non-null assignment, and goes back to null when null is assigned.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private Xml.Schema.Linq.XTypedList<SignatureProperty> SignaturePropertyField;
        
        /// <summary>
        /// Shared by all instances, with one entry for SignatureProperty.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> localElementDictionary;
        
        /// <summary>
        /// Shared sequence model with the single SignatureProperty entry.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private static Xml.Schema.Linq.ContentModelEntity contentModel;
        
        /// <summary>
        /// Null in gives null out. Any other element is wrapped by ToXTypedElement with the shared
        /// type manager.
        /// </summary>
        public static explicit operator SignaturePropertiesType(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<SignaturePropertiesType>(xe, global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        static SignaturePropertiesType() {
            // Created before BuildElementDictionary, which only adds to it. The reverse order
            // would throw during type initialization.
            localElementDictionary = new System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type>();
            BuildElementDictionary();
            contentModel = new Xml.Schema.Linq.SequenceContentModelEntity(new Xml.Schema.Linq.ContentModelEntity[] {
                        new Xml.Schema.Linq.NamedContentModelEntity(System.Xml.Linq.XName.Get("SignatureProperty", "http://www.w3.org/2000/09/xmldsig#"))});
        }
        
        public SignaturePropertiesType() {
        }
        
        /// <summary>
        ///The &lt;SignatureProperty&gt; element.
        ///</summary>
        public System.Collections.Generic.IList<SignatureProperty> SignatureProperty {
            get {
                // The first read creates a list bound to this element and the SignatureProperty
                // name, and later reads return that same object.
                if ((SignaturePropertyField == null)) {
                    SignaturePropertyField = new Xml.Schema.Linq.XTypedList<SignatureProperty>(this, global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance, System.Xml.Linq.XName.Get("SignatureProperty", "http://www.w3.org/2000/09/xmldsig#"));
                }
                return SignaturePropertyField;
            }
            set {
                if ((value == null)) {
                    // Assigning null only drops the cached list, so the next read creates a new
                    // one.
                    SignaturePropertyField = null;
                }
                else {
                    if ((SignaturePropertyField == null)) {
                        // With no list yet, Initialize builds one bound to this element from the
                        // given items.
                        SignaturePropertyField = Xml.Schema.Linq.XTypedList<SignatureProperty>.Initialize(this, global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance, value, System.Xml.Linq.XName.Get("SignatureProperty", "http://www.w3.org/2000/09/xmldsig#"));
                    }
                    else {
                        // With a list already in use, SetList replaces its contents with the given
                        // items, so callers still holding that list see the new contents.
                        Xml.Schema.Linq.XTypedServices.SetList<SignatureProperty>(SignaturePropertyField, value);
                    }
                }
            }
        }
        
        /// <summary>
        ///The Id property.
        ///</summary>
        /// <remarks>
        ///This attribute is an XML identifier (ID) [XML-ID].
        ///</remarks>
        public string Id {
            get {
                // The empty namespace makes Id an unqualified attribute, matched by local name
                // alone.
                System.Xml.Linq.XAttribute attr = base.Attribute(System.Xml.Linq.XName.Get("Id", ""));
                // Parsed with the built-in ID datatype and returned as a string.
                return Xml.Schema.Linq.XTypedServices.ParseValue<string>(attr, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
            set {
                // Written with the same ID datatype that the getter parses with.
                base.SetAttribute(System.Xml.Linq.XName.Get("Id", ""), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Id).Datatype);
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Returns the shared static dictionary itself, not a copy.
                return localElementDictionary;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("SignaturePropertiesType", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Fragment marks this as a content type, not a global element with Load or Save.
                return Xml.Schema.Linq.SchemaOrigin.Fragment;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
            }
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Copies through CloneXTypedElement and returns the copy typed as
            // SignaturePropertiesType.
            return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<SignaturePropertiesType>(this);
        }
        
        private static void BuildElementDictionary() {
            // A single Add, where a duplicate name would throw during type initialization.
            localElementDictionary.Add(System.Xml.Linq.XName.Get("SignatureProperty", "http://www.w3.org/2000/09/xmldsig#"), typeof(SignatureProperty));
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            return contentModel;
        }
    }
}
#pragma warning restore 1591
