namespace www.w3.org.Item2000.Item09.xmldsig
{

using System.Collections;
using System.Collections.Generic;

    using System.IO;
    using System.Xml; 
    using System.Xml.Linq;
    using System.Xml.Serialization;
    using Xml.Schema.Linq;

/// <summary>
///Element X509Data
///</summary>
    public class X509Data  :  XTypedElement, IXMetaData
    {

		/// <summary>
		/// Holds the typed content that every public property below reads and writes. It is
		/// assigned only in SetInnerType, so after either constructor it is whatever
		/// XTypedServices.GetCloneIfRooted returned for the supplied or freshly created
		/// X509DataType.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private X509DataType ContentField;
        


        /// <summary>
        /// Turns a raw XElement into this wrapper. A null element short-circuits to null, so
        /// (X509Data)null gives null without calling into XTypedServices. A non-null element is
        /// handed to ToXTypedElement with this class and X509DataType as the wrapper and content
        /// types.
        /// </summary>
        public static explicit operator X509Data (XElement xe) {
            if (xe == null) {
                return null;
            }
            // The type manager passed here is the same instance returned by IXMetaData.TypeManager
            // and used by Load and Parse. Keeping all of them on one manager means every entry
            // point resolves element names against one set of type mappings.
            return XTypedServices.ToXTypedElement<
                X509Data, X509DataType>(xe, 
                www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Starts from an empty X509DataType, so all five certificate-related lists and Any begin
        /// with whatever that content type gives a new instance.
        /// </summary>
        public X509Data() {
            this.SetInnerType(new X509DataType());
        }
        
        /// <summary>
        /// Wraps existing content. The argument is not stored directly but goes through
        /// SetInnerType, so code that needs the stored object should read Content afterwards
        /// instead of holding on to the argument.
        /// </summary>
        public X509Data(X509DataType content) {
			this.SetInnerType(content);
        }

        /// <summary>
        /// Reading returns the base element unchanged. Writing must update two objects, because the
        /// wrapper and ContentField each hold an element reference and the forwarding properties
        /// only look at ContentField.
        /// </summary>
        public override XElement Untyped {
            get {
				return base.Untyped; 
			}
            set {
				base.Untyped = value; 
				// Runs after the base assignment so that both objects end up pointing at the same
				// new element. If this line were dropped, Save would write the new element while
				// the properties kept reading and editing the old one.
				ContentField.Untyped = value;
			}
        }

        
        
        /// <summary>
        /// Exposes the content object itself, with no setter; replacing it is possible only through
        /// a constructor or by assigning Untyped.
        /// </summary>
        public X509DataType Content {
            get {
				return ContentField;
			}
        }
        
        /// <summary>
        /// Like every list property in this file, the getter returns the content's list and the
        /// setter replaces that list on ContentField; the wrapper keeps no copy of its own.
        /// </summary>
        public IList<X509IssuerSerialType> X509IssuerSerial {
            get
            {
                return this.ContentField.X509IssuerSerial;
            }
            set
            {
                this.ContentField.X509IssuerSerial = value;
            }
        }
        
        /// <summary>
        /// Each entry is a separate byte array, so one X509Data can carry several subject key
        /// identifiers; the same shape holds for X509Certificate and X509CRL below.
        /// </summary>
        public IList<byte[]> X509SKI {
            get
            {
                return this.ContentField.X509SKI;
            }
            set
            {
                this.ContentField.X509SKI = value;
            }
        }
        
        public IList<string> X509SubjectName {
            get
            {
                return this.ContentField.X509SubjectName;
            }
            set
            {
                this.ContentField.X509SubjectName = value;
            }
        }
        
        public IList<byte[]> X509Certificate {
            get
            {
                return this.ContentField.X509Certificate;
            }
            set
            {
                this.ContentField.X509Certificate = value;
            }
        }
        
        public IList<byte[]> X509CRL {
            get
            {
                return this.ContentField.X509CRL;
            }
            set
            {
                this.ContentField.X509CRL = value;
            }
        }
        
        /// <summary>
        /// Read-only view of the content's Any elements; this wrapper offers no way to assign them.
        /// </summary>
        public IEnumerable<XElement> Any {
            get
            {
                return this.ContentField.Any;
            }
        }

		/// <summary>
		/// Answers the metadata query by asking the content object. The as-cast yields null when
		/// Content does not implement IXMetaData, and the following dereference then depends on it
		/// doing so.
		/// </summary>
		System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
			get {
				IXMetaData metaObj = (this.Content as IXMetaData);
				return metaObj.LocalElementsDictionary;
			}
		}

		
		/// <summary>
		/// The interface's Content reports the same object as the public Content property, typed as
		/// the base XTypedElement.
		/// </summary>
		XTypedElement IXMetaData.Content {
			get {return this.Content;}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName IXMetaData.SchemaName {
			get { return ((System.Xml.Linq.XName)System.Xml.Linq.XName.Get(@"X509Data", @"http://www.w3.org/2000/09/xmldsig#")); }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get {
				// Marks the class as standing for a top-level schema element rather than a named
				// type.
				return SchemaOrigin.Element;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get {
				// Must be the same manager used by the cast operator, Load and Parse, so that
				// metadata lookups and conversions agree.
				return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
			}
		}


        
        /// <summary>
        /// The three Save overloads all write Untyped, so they emit the element as it currently
        /// stands, including changes made through the forwarding properties.
        /// </summary>
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, Untyped);
        }

        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, Untyped);
        }

        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, Untyped);
        }

        
        /// <summary>
        /// Reads a file and produces a typed X509Data in one step, using the same type pair and
        /// manager as the cast operator.
        /// </summary>
        public static X509Data Load(string xmlFile) {
            return XTypedServices.Load<
                X509Data, X509DataType>(xmlFile, 
                 www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        
        /// <summary>
        /// Same as Load but takes XML text instead of a path.
        /// </summary>
        public static X509Data Parse(string xml) {
            return XTypedServices.Parse<
                X509Data, X509DataType>(xml, 
                 www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Clones the content first and then goes through the content constructor, which sends the
        /// copy through SetInnerType again so the new wrapper gets its element name.
        /// </summary>
        public override XTypedElement Clone() {
            return new X509Data(
                (X509DataType)this.Content.Clone());
        }
        
        


		/// <summary>
		/// Shared by both constructors. The parameter shadows the field, so this.ContentField is
		/// needed to assign the field rather than the argument.
		/// </summary>
		void SetInnerType(X509DataType ContentField) {
			// The cast back to X509DataType relies on GetCloneIfRooted returning an object of the
			// same type it was given.
			this.ContentField = (X509DataType)XTypedServices.GetCloneIfRooted(ContentField);
			// Runs after the field is set because it links this wrapper to the stored content;
			// calling it before assignment would act on the old or null field.
			XTypedServices.SetName(this, this.ContentField);
        }

		/// <summary>
		/// Reports the default content model; ordering of the children is left to the content type.
		/// </summary>
		ContentModelEntity IXMetaData.GetContentModel() {
			return ContentModelEntity.Default;
		}
    }

/// <summary>
///Element PGPData
///</summary>
    public class PGPData  :  XTypedElement, IXMetaData
    {

		/// <summary>
		/// Same role as in X509Data: the only store for PGPData's content, set only by
		/// SetInnerType.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private PGPDataType ContentField;
        


        /// <summary>
        /// A null element gives a null PGPData; anything else is converted with PGPDataType as the
        /// content type under the shared manager.
        /// </summary>
        public static explicit operator PGPData (XElement xe) {
            if (xe == null) {
                return null;
            }
            return XTypedServices.ToXTypedElement<
                PGPData, PGPDataType>(xe, 
                www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        public PGPData() {
            this.SetInnerType(new PGPDataType());
        }
        
        public PGPData(PGPDataType content) {
			this.SetInnerType(content);
        }

        public override XElement Untyped {
            get {
				return base.Untyped; 
			}
            set {
				base.Untyped = value; 
				ContentField.Untyped = value;
			}
        }

        
        
        public PGPDataType Content {
            get {
				return ContentField;
			}
        }
        
        /// <summary>
        /// Unlike the list properties, PGPKeyID is a single byte array, so the setter replaces the
        /// one value rather than a collection.
        /// </summary>
        public byte[] PGPKeyID {
            get
            {
                return this.ContentField.PGPKeyID;
            }
            set
            {
                this.ContentField.PGPKeyID = value;
            }
        }
        
        /// <summary>
        /// Zero or more key packets, each held as its own byte array inside the content's list.
        /// </summary>
        public IList<byte[]> PGPKeyPacket {
            get
            {
                return this.ContentField.PGPKeyPacket;
            }
            set
            {
                this.ContentField.PGPKeyPacket = value;
            }
        }
        
        /// <summary>
        /// Read-only pass-through to the content's Any elements, as in X509Data.
        /// </summary>
        public IEnumerable<XElement> Any {
            get
            {
                return this.ContentField.Any;
            }
        }

		System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
			get {
				IXMetaData metaObj = (this.Content as IXMetaData);
				return metaObj.LocalElementsDictionary;
			}
		}

		
		XTypedElement IXMetaData.Content {
			get {return this.Content;}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName IXMetaData.SchemaName {
			get { return ((System.Xml.Linq.XName)System.Xml.Linq.XName.Get(@"PGPData", @"http://www.w3.org/2000/09/xmldsig#")); }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get {
				return SchemaOrigin.Element;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get {
				return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
			}
		}


        
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, Untyped);
        }

        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, Untyped);
        }

        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, Untyped);
        }

        
        public static PGPData Load(string xmlFile) {
            return XTypedServices.Load<
                PGPData, PGPDataType>(xmlFile, 
                 www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        
        public static PGPData Parse(string xml) {
            return XTypedServices.Parse<
                PGPData, PGPDataType>(xml, 
                 www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Copies through PGPDataType.Clone and the content constructor, so the copy is independent
        /// of this wrapper's element.
        /// </summary>
        public override XTypedElement Clone() {
            return new PGPData(
                (PGPDataType)this.Content.Clone());
        }
        
        


		/// <summary>
		/// As in X509Data, the parameter name hides the field; the cast assumes GetCloneIfRooted
		/// hands back a PGPDataType, and SetName must follow the assignment.
		/// </summary>
		void SetInnerType(PGPDataType ContentField) {
			this.ContentField = (PGPDataType)XTypedServices.GetCloneIfRooted(ContentField);
			XTypedServices.SetName(this, this.ContentField);
        }

		ContentModelEntity IXMetaData.GetContentModel() {
			return ContentModelEntity.Default;
		}
    }

/// <summary>
///Element SPKIData
///</summary>
    public class SPKIData  :  XTypedElement, IXMetaData
    {

		/// <summary>
		/// Content store for SPKIData, assigned only through SetInnerType.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private SPKIDataType ContentField;
        


        public static explicit operator SPKIData (XElement xe) {
            if (xe == null) {
                return null;
            }
            return XTypedServices.ToXTypedElement<
                SPKIData, SPKIDataType>(xe, 
                www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        public SPKIData() {
            this.SetInnerType(new SPKIDataType());
        }
        
        public SPKIData(SPKIDataType content) {
			this.SetInnerType(content);
        }

        public override XElement Untyped {
            get {
				return base.Untyped; 
			}
            set {
				base.Untyped = value; 
				ContentField.Untyped = value;
			}
        }

        
        
        public SPKIDataType Content {
            get {
				return ContentField;
			}
        }
        
        /// <summary>
        /// Each S-expression is kept as one byte array, and a set call replaces the whole list on
        /// the content.
        /// </summary>
        public IList<byte[]> SPKISexp {
            get
            {
                return this.ContentField.SPKISexp;
            }
            set
            {
                this.ContentField.SPKISexp = value;
            }
        }
        
        public IEnumerable<XElement> Any {
            get
            {
                return this.ContentField.Any;
            }
        }

		System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
			get {
				IXMetaData metaObj = (this.Content as IXMetaData);
				return metaObj.LocalElementsDictionary;
			}
		}

		
		XTypedElement IXMetaData.Content {
			get {return this.Content;}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName IXMetaData.SchemaName {
			get { return ((System.Xml.Linq.XName)System.Xml.Linq.XName.Get(@"SPKIData", @"http://www.w3.org/2000/09/xmldsig#")); }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get {
				return SchemaOrigin.Element;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get {
				return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
			}
		}


        
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, Untyped);
        }

        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, Untyped);
        }

        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, Untyped);
        }

        
        public static SPKIData Load(string xmlFile) {
            return XTypedServices.Load<
                SPKIData, SPKIDataType>(xmlFile, 
                 www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        
        public static SPKIData Parse(string xml) {
            return XTypedServices.Parse<
                SPKIData, SPKIDataType>(xml, 
                 www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Same copy path as the other wrappers: clone the SPKIDataType, then wrap it via the
        /// constructor and SetInnerType.
        /// </summary>
        public override XTypedElement Clone() {
            return new SPKIData(
                (SPKIDataType)this.Content.Clone());
        }
        
        


		/// <summary>
		/// Stores the possibly cloned content first, then names it after this wrapper, in that
		/// order.
		/// </summary>
		void SetInnerType(SPKIDataType ContentField) {
			this.ContentField = (SPKIDataType)XTypedServices.GetCloneIfRooted(ContentField);
			XTypedServices.SetName(this, this.ContentField);
        }

		ContentModelEntity IXMetaData.GetContentModel() {
			return ContentModelEntity.Default;
		}
    }

/// <summary>
///Element Object
///</summary>
    public class Object  :  XTypedElement, IXMetaData
    {

		/// <summary>
		/// Content store for the Object element. Inside this namespace the unqualified name Object
		/// refers to this class, not System.Object, so code here that means the base type must
		/// write System.Object or object.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ObjectType ContentField;
        


        /// <summary>
        /// Null in, null out; otherwise the element is converted with ObjectType as content.
        /// </summary>
        public static explicit operator Object (XElement xe) {
            if (xe == null) {
                return null;
            }
            return XTypedServices.ToXTypedElement<
                Object, ObjectType>(xe, 
                www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Starts from a new ObjectType, so Id, MimeType and Encoding begin with whatever that type
        /// gives a fresh instance.
        /// </summary>
        public Object() {
            this.SetInnerType(new ObjectType());
        }
        
        public Object(ObjectType content) {
			this.SetInnerType(content);
        }

        public override XElement Untyped {
            get {
				return base.Untyped; 
			}
            set {
				base.Untyped = value; 
				ContentField.Untyped = value;
			}
        }

        
        
        public ObjectType Content {
            get {
				return ContentField;
			}
        }
        
        public IEnumerable<XElement> Any {
            get
            {
                return this.ContentField.Any;
            }
        }
        
        /// <summary>
        /// Id, MimeType and Encoding are attribute-style values forwarded one-to-one to the
        /// content, with no checking in the wrapper.
        /// </summary>
        public string Id {
            get
            {
                return this.ContentField.Id;
            }
            set
            {
                this.ContentField.Id = value;
            }
        }
        
        public string MimeType {
            get
            {
                return this.ContentField.MimeType;
            }
            set
            {
                this.ContentField.MimeType = value;
            }
        }
        
        /// <summary>
        /// Encoding is exposed as a System.Uri, so callers pass a Uri object rather than a string.
        /// </summary>
        public System.Uri Encoding {
            get
            {
                return this.ContentField.Encoding;
            }
            set
            {
                this.ContentField.Encoding = value;
            }
        }

		System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
			get {
				IXMetaData metaObj = (this.Content as IXMetaData);
				return metaObj.LocalElementsDictionary;
			}
		}

		
		XTypedElement IXMetaData.Content {
			get {return this.Content;}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName IXMetaData.SchemaName {
			get { return ((System.Xml.Linq.XName)System.Xml.Linq.XName.Get(@"Object", @"http://www.w3.org/2000/09/xmldsig#")); }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get {
				return SchemaOrigin.Element;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get {
				return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
			}
		}


        
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, Untyped);
        }

        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, Untyped);
        }

        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, Untyped);
        }

        
        public static Object Load(string xmlFile) {
            return XTypedServices.Load<
                Object, ObjectType>(xmlFile, 
                 www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        
        public static Object Parse(string xml) {
            return XTypedServices.Parse<
                Object, ObjectType>(xml, 
                 www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// The new Object wraps a clone of ObjectType content, so edits on the copy do not reach
        /// the original element.
        /// </summary>
        public override XTypedElement Clone() {
            return new Object(
                (ObjectType)this.Content.Clone());
        }
        
        


		void SetInnerType(ObjectType ContentField) {
			this.ContentField = (ObjectType)XTypedServices.GetCloneIfRooted(ContentField);
			XTypedServices.SetName(this, this.ContentField);
        }

		ContentModelEntity IXMetaData.GetContentModel() {
			return ContentModelEntity.Default;
		}
    }

/// <summary>
///Element Manifest
///</summary>
    public class Manifest  :  XTypedElement, IXMetaData
    {

		/// <summary>
		/// Content store for Manifest, holding the Reference list and Id through ManifestType.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private ManifestType ContentField;
        


        public static explicit operator Manifest (XElement xe) {
            if (xe == null) {
                return null;
            }
            return XTypedServices.ToXTypedElement<
                Manifest, ManifestType>(xe, 
                www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        public Manifest() {
            this.SetInnerType(new ManifestType());
        }
        
        public Manifest(ManifestType content) {
			this.SetInnerType(content);
        }

        public override XElement Untyped {
            get {
				return base.Untyped; 
			}
            set {
				base.Untyped = value; 
				ContentField.Untyped = value;
			}
        }

        
        
        public ManifestType Content {
            get {
				return ContentField;
			}
        }
        
        /// <summary>
        /// The getter returns the content's list of Reference wrappers. Adding to it edits the
        /// content directly, since no copy is made here.
        /// </summary>
        public IList<Reference> Reference {
            get
            {
                return this.ContentField.Reference;
            }
            set
            {
                // Assigning replaces the content's whole Reference list rather than merging into
                // it.
                this.ContentField.Reference = value;
            }
        }
        
        public string Id {
            get
            {
                return this.ContentField.Id;
            }
            set
            {
                this.ContentField.Id = value;
            }
        }

		System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
			get {
				IXMetaData metaObj = (this.Content as IXMetaData);
				return metaObj.LocalElementsDictionary;
			}
		}

		
		XTypedElement IXMetaData.Content {
			get {return this.Content;}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName IXMetaData.SchemaName {
			get { return ((System.Xml.Linq.XName)System.Xml.Linq.XName.Get(@"Manifest", @"http://www.w3.org/2000/09/xmldsig#")); }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get {
				return SchemaOrigin.Element;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get {
				return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
			}
		}


        
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, Untyped);
        }

        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, Untyped);
        }

        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, Untyped);
        }

        
        public static Manifest Load(string xmlFile) {
            return XTypedServices.Load<
                Manifest, ManifestType>(xmlFile, 
                 www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        
        public static Manifest Parse(string xml) {
            return XTypedServices.Parse<
                Manifest, ManifestType>(xml, 
                 www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Clones ManifestType and wraps the copy through the content constructor, which re-runs
        /// SetInnerType.
        /// </summary>
        public override XTypedElement Clone() {
            return new Manifest(
                (ManifestType)this.Content.Clone());
        }
        
        


		void SetInnerType(ManifestType ContentField) {
			this.ContentField = (ManifestType)XTypedServices.GetCloneIfRooted(ContentField);
			XTypedServices.SetName(this, this.ContentField);
        }

		ContentModelEntity IXMetaData.GetContentModel() {
			return ContentModelEntity.Default;
		}
    }

/// <summary>
///Element SignatureProperties
///</summary>
    public class SignatureProperties  :  XTypedElement, IXMetaData
    {

		/// <summary>
		/// Content store for SignatureProperties, holding the SignatureProperty list and Id through
		/// SignaturePropertiesType.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        private SignaturePropertiesType ContentField;
        


        public static explicit operator SignatureProperties (XElement xe) {
            if (xe == null) {
                return null;
            }
            return XTypedServices.ToXTypedElement<
                SignatureProperties, SignaturePropertiesType>(xe, 
                www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        public SignatureProperties() {
            this.SetInnerType(new SignaturePropertiesType());
        }
        
        public SignatureProperties(SignaturePropertiesType content) {
			this.SetInnerType(content);
        }

        public override XElement Untyped {
            get {
				return base.Untyped; 
			}
            set {
				base.Untyped = value; 
				ContentField.Untyped = value;
			}
        }

        
        
        public SignaturePropertiesType Content {
            get {
				return ContentField;
			}
        }
        
        /// <summary>
        /// Forwards the content's list of SignatureProperty wrappers; the wrapper keeps no list of
        /// its own.
        /// </summary>
        public IList<SignatureProperty> SignatureProperty {
            get
            {
                return this.ContentField.SignatureProperty;
            }
            set
            {
                // A set call swaps the content's entire list, so earlier entries are dropped
                // unless they are in the new list.
                this.ContentField.SignatureProperty = value;
            }
        }
        
        public string Id {
            get
            {
                return this.ContentField.Id;
            }
            set
            {
                this.ContentField.Id = value;
            }
        }

		System.Collections.Generic.Dictionary<System.Xml.Linq.XName, System.Type> IXMetaData.LocalElementsDictionary {
			get {
				IXMetaData metaObj = (this.Content as IXMetaData);
				return metaObj.LocalElementsDictionary;
			}
		}

		
		XTypedElement IXMetaData.Content {
			get {return this.Content;}
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName IXMetaData.SchemaName {
			get { return ((System.Xml.Linq.XName)System.Xml.Linq.XName.Get(@"SignatureProperties", @"http://www.w3.org/2000/09/xmldsig#")); }
		}

		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		SchemaOrigin IXMetaData.TypeOrigin {
			get {
				return SchemaOrigin.Element;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		ILinqToXsdTypeManager IXMetaData.TypeManager {
			get {
				return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
			}
		}


        
        public void Save(string xmlFile) {
            XTypedServices.Save(xmlFile, Untyped);
        }

        
        public void Save(TextWriter tw) {
            XTypedServices.Save(tw, Untyped);
        }

        
        public void Save(XmlWriter xmlWriter) {
            XTypedServices.Save(xmlWriter, Untyped);
        }

        
        public static SignatureProperties Load(string xmlFile) {
            return XTypedServices.Load<
                SignatureProperties, SignaturePropertiesType>(xmlFile, 
                 www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        
        public static SignatureProperties Parse(string xml) {
            return XTypedServices.Parse<
                SignatureProperties, SignaturePropertiesType>(xml, 
                 www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
        }

        /// <summary>
        /// Copies the content and builds a fresh wrapper around it, following the same path as the
        /// other five classes.
        /// </summary>
        public override XTypedElement Clone() {
            return new SignatureProperties(
                (SignaturePropertiesType)this.Content.Clone());
        }
        
        


		/// <summary>
		/// Last of the six identical setup paths: store the result of GetCloneIfRooted, cast back
		/// to SignaturePropertiesType, then link it to this wrapper with SetName.
		/// </summary>
		void SetInnerType(SignaturePropertiesType ContentField) {
			this.ContentField = (SignaturePropertiesType)XTypedServices.GetCloneIfRooted(ContentField);
			XTypedServices.SetName(this, this.ContentField);
        }

		/// <summary>
		/// Like the other five wrappers, this one leaves the content model at its default.
		/// </summary>
		ContentModelEntity IXMetaData.GetContentModel() {
			return ContentModelEntity.Default;
		}
    }
}
