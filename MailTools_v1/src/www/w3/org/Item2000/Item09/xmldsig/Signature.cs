/*
 * Represents the global Signature element of the xmldsig namespace as a thin wrapper around a
 * SignatureType object that holds the actual content. Every content property, from SignedInfo to
 * Id, forwards to that inner object, and so does the element dictionary the runtime asks for.
 * SetInnerType is the one place the inner object is stored, whether called from a constructor or
 * from Clone. The Untyped setter keeps wrapper and content on the same XML element. As a global
 * element it also offers Load, Parse and three Save overloads.
 */
#pragma warning disable 1591

namespace www.w3.org.Item2000.Item09.xmldsig {
    
    
    /// <summary>
    ///Signature element.
    ///</summary>
    public class Signature : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData {
        
        /// <summary>
        /// Inner content object that every element and attribute property reads and writes through.
        /// Both constructors set it, so it is not null after construction.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private SignatureType ContentField;
        
        public static explicit operator Signature(System.Xml.Linq.XElement xe) {
            if ((xe == null)) {
                return null;
            }
            // Unlike the fragment types, the conversion names both the wrapper and its content
            // type, so the result is a Signature holding a SignatureType.
            return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Signature, SignatureType>(xe, global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        public Signature() {
            // A new, empty SignatureType becomes the content.
            this.SetInnerType(new SignatureType());
        }
        
        public Signature(SignatureType content) {
            // The given content goes through SetInnerType, so it may be stored as a clone.
            this.SetInnerType(content);
        }
        
        public override System.Xml.Linq.XElement Untyped {
            get {
                return base.Untyped;
            }
            set {
                // Points both wrapper and content at the same XML element. Setting only the base
                // would leave the content properties reading the old element.
                base.Untyped = value;
                ContentField.Untyped = value;
            }
        }
        
        /// <summary>
        ///Inner type that defines the content model of the element.
        ///</summary>
        public SignatureType Content {
            // Returns the stored content object, which may be a clone of what was passed to the
            // constructor.
            get {
                return ContentField;
            }
        }
        
        /// <summary>
        ///SignedInfo element.
        ///</summary>
        public SignedInfo SignedInfo {
            get {
                // Forwards to the content, and SignatureValue, KeyInfo, Object and Id below follow
                // the same pattern.
                return this.ContentField.SignedInfo;
            }
            set {
                this.ContentField.SignedInfo = value;
            }
        }
        
        /// <summary>
        ///SignatureValue element.
        ///</summary>
        public SignatureValue SignatureValue {
            get {
                return this.ContentField.SignatureValue;
            }
            set {
                this.ContentField.SignatureValue = value;
            }
        }
        
        /// <summary>
        ///KeyInfo element.
        ///</summary>
        public KeyInfo KeyInfo {
            get {
                return this.ContentField.KeyInfo;
            }
            set {
                this.ContentField.KeyInfo = value;
            }
        }
        
        /// <summary>
        ///List of Object element.
        ///</summary>
        public System.Collections.Generic.IList<Object> Object {
            get {
                // Returns the content's own list, so changes made through it act on the content
                // object.
                return this.ContentField.Object;
            }
            set {
                this.ContentField.Object = value;
            }
        }
        
        /// <summary>
        ///Id attribute.
        ///</summary>
        public string Id {
            get {
                return this.ContentField.Id;
            }
            set {
                this.ContentField.Id = value;
            }
        }
        
        System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
            get {
                // Casts the content to IXMetaData to reach its dictionary, because explicitly
                // implemented interface members cannot be called through the class type.
                Xml.Schema.Linq.IXMetaData thisAsMetaData = this.Content;
                return thisAsMetaData.LocalElementsDictionary;
            }
        }
        
        Xml.Schema.Linq.XTypedElement Xml.Schema.Linq.IXMetaData.Content {
            get {
                // Hands the runtime the inner content, which holds the element data.
                return this.Content;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName {
            get {
                return System.Xml.Linq.XName.Get("Signature", "http://www.w3.org/2000/09/xmldsig#");
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin {
            get {
                // Element marks a global element, in contrast with the Fragment reported by the
                // content types.
                return Xml.Schema.Linq.SchemaOrigin.Element;
            }
        }
        
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager {
            get {
                return global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
            }
        }
        
        public void Save(string xmlFile) {
            // All three Save overloads write the Untyped element, which the content shares, so the
            // saved XML reflects the content properties.
            Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
        }
        
        public void Save(System.IO.TextWriter tw) {
            Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
        }
        
        public void Save(System.Xml.XmlWriter xmlWriter) {
            Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
        }
        
        public static Signature Load(string xmlFile) {
            // Load and Parse both build a Signature with SignatureType content through the shared
            // type manager. Load reads from a file path, and Parse reads from an XML string.
            return Xml.Schema.Linq.XTypedServices.Load<Signature, SignatureType>(xmlFile, global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        public static Signature Parse(string xml) {
            return Xml.Schema.Linq.XTypedServices.Parse<Signature, SignatureType>(xml, global::www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }
        
        public override Xml.Schema.Linq.XTypedElement Clone() {
            // Clones the content and wraps the copy in a new Signature, so the copy passes through
            // SetInnerType like any other content.
            return new Signature(((SignatureType)(this.Content.Clone())));
        }
        
        private void SetInnerType(SignatureType ContentField) {
            // If the given content is already rooted in a tree, a clone is stored instead, so
            // later edits to the caller's object need not reach this wrapper.
            this.ContentField = ((SignatureType)(Xml.Schema.Linq.XTypedServices.GetCloneIfRooted(ContentField)));
            // SetName then names the content's element after this wrapper.
            Xml.Schema.Linq.XTypedServices.SetName(this, this.ContentField);
        }
        
        Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel() {
            // Returns the library's default model, because the real content model belongs to the
            // inner SignatureType.
            return global::Xml.Schema.Linq.ContentModelEntity.Default;
        }
    }
}
#pragma warning restore 1591
