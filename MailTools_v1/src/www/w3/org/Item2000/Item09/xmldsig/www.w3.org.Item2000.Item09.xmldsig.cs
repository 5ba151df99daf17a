/*
 * Typed LINQ to XSD wrappers for six XML-DSig elements: Transform, DigestMethod, DigestValue,
 * KeyInfo, KeyValue and RetrievalMethod. Five of the classes hold an inner complex-type object in
 * ContentField and forward every public property to it, so the wrapper and its content describe
 * one XElement. DigestValue has no content object and reads and writes its base64 text straight
 * from its own element. Objects come from XML through the explicit XElement cast, Load or Parse,
 * and go back out through Save, which writes Untyped. The IXMetaData.TypeManager of every class
 * returns the shared LinqToXsdTypeManager.Instance from the CPA schema namespace.
 */
namespace www.w3.org.Item2000.Item09.xmldsig
{
	
	
	/// <summary>
    ///http://www.w3.org/2000/09/xmldsig#:Transform
    ///</summary>
	public class Transform : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
	{
		
		
		/// <summary>
		/// Holds the TransformType object that carries this element's children and attributes;
		/// every public property goes through it, which is why both constructors set it through
		/// SetInnerType before anything else runs.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private TransformType ContentField;
		
		#region IXMetaData Members
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
		{
			get
			{
				// Qualified name reported for this element: the local name Transform in the
				// XML-DSig namespace.
				return System.Xml.Linq.XName.Get("Transform", "http://www.w3.org/2000/09/xmldsig#");
			}
		}
	
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
		{
			get
			{
				// Element origin marks this class as the wrapper of a global element, as opposed
				// to a class generated for a named complex type.
				return Xml.Schema.Linq.SchemaOrigin.Element;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
		{
			get
			{
				// The same type manager instance is returned by every class here; it supplies the
				// mapping from element names to the CLR types used for typed conversion.
				return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
			}
		}
		
		System.Collections.Generic.Dictionary<System.Xml.Linq.XName,global::System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
		{
			get
			{
				// The content type implements LocalElementsDictionary explicitly, so the cast to
				// IXMetaData is needed to reach it; the element's child map is therefore the one
				// defined by TransformType.
				Xml.Schema.Linq.IXMetaData content = this.Content;
				return content.LocalElementsDictionary;
			}
		}
		
		Xml.Schema.Linq.XTypedElement Xml.Schema.Linq.IXMetaData.Content
		{
			get
			{
				// Hands the inner content to framework code, so metadata lookups move from the
				// element wrapper into its complex type.
				return this.Content;
			}
		}
		#endregion
		
		public static explicit operator Transform(System.Xml.Linq.XElement xe)
		{
			// A null element casts to null rather than being passed to the conversion service.
			if (xe == null)
				return null;
			// The two-type-argument overload builds a Transform whose content is a TransformType
			// bound to xe, resolving child types through the shared manager.
			return Xml.Schema.Linq.XTypedServices.ToXTypedElement<Transform, TransformType>(xe, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
		public Transform()
		{
			// A fresh, empty TransformType becomes the content; SetInnerType then gives its
			// element the Transform name.
			this.SetInnerType(new TransformType());
		}
		
		public Transform(TransformType content)
		{
			// The supplied content may already sit inside another XML tree; SetInnerType takes a
			// clone in that case, so the caller's object is not moved out of its tree.
			this.SetInnerType(content);
		}
		
		public override System.Xml.Linq.XElement Untyped
		{
			get
			{
				return base.Untyped;
			}
			set
			{
				// Base is set first and then the content, so both wrapper and ContentField point
				// at the same XElement; setting only the base would leave the forwarded properties
				// reading the old element.
				base.Untyped = value;
				ContentField.Untyped = value;
			}
		}
		
		public TransformType Content
		{
			get
			{
				return this.ContentField;
			}
		}
		
		public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any
		{
			get
			{
				// Read-only sequence of the elements that match the wildcard in TransformType;
				// there is no setter at this level.
				return this.ContentField.Any;
			}
		}
		
		public System.Collections.Generic.IList<string> XPath
		{
			get
			{
				// The XPath list comes from the content object; assigning a new list replaces the
				// XPath children of the content.
				return this.ContentField.XPath;
			}
			set
			{
				this.ContentField.XPath = value;
			}
		}
		
		public global::System.Uri Algorithm
		{
			get
			{
				// The Algorithm attribute is exposed as a Uri and stored on the content object.
				return this.ContentField.Algorithm;
			}
			set
			{
				this.ContentField.Algorithm = value;
			}
		}
		
		public void Save(string xmlFile)
		{
			// All three Save overloads write Untyped, which after construction or assignment is
			// the element shared with the content.
			Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
		}
		
		public void Save(System.IO.TextWriter tw)
		{
			Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
		}
		
		public void Save(System.Xml.XmlWriter xmlWriter)
		{
			Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
		}
		
		public static Transform Load(string xmlFile)
		{
			// Load reads the file and wraps its root element as a Transform with TransformType
			// content, using the shared type manager.
			return Xml.Schema.Linq.XTypedServices.Load<Transform, TransformType>(xmlFile, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
        public static Transform Parse(string xml)
		{
			return Xml.Schema.Linq.XTypedServices.Parse<Transform, TransformType>(xml, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
		public override Xml.Schema.Linq.XTypedElement Clone()
		{
			// The content is cloned first and the copy goes through the constructor, so the new
			// Transform shares no element with this one.
			return new Transform((TransformType)this.Content.Clone());
		}
		
		private void SetInnerType(TransformType ContentField)
		{
			// GetCloneIfRooted yields a copy when the given content already has a parent,
			// otherwise the object itself; either way the result becomes ContentField.
			this.ContentField = (TransformType)Xml.Schema.Linq.XTypedServices.GetCloneIfRooted(ContentField);
			// SetName renames the content's element to the Transform element name, so it
			// serializes as Transform and not under the complex type's name.
			Xml.Schema.Linq.XTypedServices.SetName(this, this.ContentField);
		}
		
		Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
		{
			// Reports the default content model, so no particular content model is declared at
			// this level.
			return Xml.Schema.Linq.ContentModelEntity.Default;
		}
	}
	
	/// <summary>
    ///http://www.w3.org/2000/09/xmldsig#:DigestMethod
    ///</summary>
	public class DigestMethod : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
	{
		
		
		/// <summary>
		/// Same role as in Transform: the DigestMethodType object to which Algorithm and Any are
		/// forwarded.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private DigestMethodType ContentField;
		
		#region IXMetaData Members
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
		{
			get
			{
				// Qualified name DigestMethod in the XML-DSig namespace.
				return System.Xml.Linq.XName.Get("DigestMethod", "http://www.w3.org/2000/09/xmldsig#");
			}
		}
	
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
		{
			get
			{
				return Xml.Schema.Linq.SchemaOrigin.Element;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
		{
			get
			{
				return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
			}
		}
		
		System.Collections.Generic.Dictionary<System.Xml.Linq.XName,global::System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
		{
			get
			{
				// Child-element map taken from DigestMethodType through its explicit interface
				// member.
				Xml.Schema.Linq.IXMetaData content = this.Content;
				return content.LocalElementsDictionary;
			}
		}
		
		Xml.Schema.Linq.XTypedElement Xml.Schema.Linq.IXMetaData.Content
		{
			get
			{
				return this.Content;
			}
		}
		#endregion
		
		public static explicit operator DigestMethod(System.Xml.Linq.XElement xe)
		{
			// A null element gives null; otherwise a DigestMethod with DigestMethodType content is
			// built around xe.
			if (xe == null)
				return null;
			return Xml.Schema.Linq.XTypedServices.ToXTypedElement<DigestMethod, DigestMethodType>(xe, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
		public DigestMethod()
		{
			// Starts from empty content, renamed to DigestMethod by SetInnerType.
			this.SetInnerType(new DigestMethodType());
		}
		
		public DigestMethod(DigestMethodType content)
		{
			// Rooted content is cloned by SetInnerType and left in its own tree.
			this.SetInnerType(content);
		}
		
		public override System.Xml.Linq.XElement Untyped
		{
			get
			{
				return base.Untyped;
			}
			set
			{
				// Keeps wrapper and content on one XElement; the order matters for the same reason
				// as in Transform.
				base.Untyped = value;
				ContentField.Untyped = value;
			}
		}
		
		public DigestMethodType Content
		{
			get
			{
				return this.ContentField;
			}
		}
		
		public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any
		{
			get
			{
				// Wildcard children of the content; read-only.
				return this.ContentField.Any;
			}
		}
		
		public global::System.Uri Algorithm
		{
			get
			{
				return this.ContentField.Algorithm;
			}
			set
			{
				// Writes the Algorithm attribute as a Uri through the content object.
				this.ContentField.Algorithm = value;
			}
		}
		
		public void Save(string xmlFile)
		{
			Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
		}
		
		public void Save(System.IO.TextWriter tw)
		{
			Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
		}
		
		public void Save(System.Xml.XmlWriter xmlWriter)
		{
			Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
		}
		
		public static DigestMethod Load(string xmlFile)
		{
			// Loads a file and wraps the root as DigestMethod with DigestMethodType content.
			return Xml.Schema.Linq.XTypedServices.Load<DigestMethod, DigestMethodType>(xmlFile, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
        public static DigestMethod Parse(string xml)
		{
			return Xml.Schema.Linq.XTypedServices.Parse<DigestMethod, DigestMethodType>(xml, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
		public override Xml.Schema.Linq.XTypedElement Clone()
		{
			// Deep copy by cloning the content and wrapping it in a new DigestMethod.
			return new DigestMethod((DigestMethodType)this.Content.Clone());
		}
		
		private void SetInnerType(DigestMethodType ContentField)
		{
			// Clone only when the content already has a parent, then rename its element to
			// DigestMethod.
			this.ContentField = (DigestMethodType)Xml.Schema.Linq.XTypedServices.GetCloneIfRooted(ContentField);
			Xml.Schema.Linq.XTypedServices.SetName(this, this.ContentField);
		}
		
		Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
		{
			return Xml.Schema.Linq.ContentModelEntity.Default;
		}
	}
	
	/// <summary>
    ///http://www.w3.org/2000/09/xmldsig#:DigestValue
    ///</summary>
	public class DigestValue : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
	{
		
		#region IXMetaData Members
		/// <summary>
		/// DigestValue has simple content, so this region lists only name, origin and type manager,
		/// with no local element map or content.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
		{
			get
			{
				// Qualified name DigestValue in the XML-DSig namespace.
				return System.Xml.Linq.XName.Get("DigestValue", "http://www.w3.org/2000/09/xmldsig#");
			}
		}
	
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
		{
			get
			{
				return Xml.Schema.Linq.SchemaOrigin.Element;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
		{
			get
			{
				return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
			}
		}
		#endregion
		
		public static explicit operator DigestValue(System.Xml.Linq.XElement xe)
		{
			if (xe == null)
				return null;
			// The single-type-argument overload wraps xe directly, since there is no inner content
			// type to build.
			return Xml.Schema.Linq.XTypedServices.ToXTypedElement<DigestValue>(xe, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
		/// <summary>
		/// No value is set; the element has no text until TypedValue is assigned.
		/// </summary>
		public DigestValue()
		{
		}
		public DigestValue(byte[] content)
		{
			// Goes through the TypedValue setter, so the bytes are validated before they are
			// stored.
			this.TypedValue = content;
		}
		public byte[] TypedValue
		{
			get
			{
				System.Xml.Linq.XElement element = Untyped;
				// Reads the element's own text and parses it as the built-in xs:base64Binary
				// datatype; text "AQID", for example, gives the three bytes 1, 2, 3.
				return Xml.Schema.Linq.XTypedServices.ParseValue<byte[]>(element, ((System.Xml.Schema.XmlSchemaSimpleType)System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Base64Binary)).Datatype);
			}
			set
			{
				// Validates the bytes against DigestValueType.TypeDefinition before storing them;
				// the name "TypedValue" identifies the property in the validation call.
				SetValueWithValidation(value, "TypedValue", DigestValueType.TypeDefinition);
			}
		}
		
		public void Save(string xmlFile)
		{
			Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
		}
		
		public void Save(System.IO.TextWriter tw)
		{
			Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
		}
		
		public void Save(System.Xml.XmlWriter xmlWriter)
		{
			Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
		}
		
		public static DigestValue Load(string xmlFile)
		{
			// Load and Parse use the overloads without a type manager, since only the element
			// itself has to be typed.
			return Xml.Schema.Linq.XTypedServices.Load<DigestValue>(xmlFile);
		}
		
        public static DigestValue Parse(string xml)
		{
			return Xml.Schema.Linq.XTypedServices.Parse<DigestValue>(xml);
		}
		
		public override Xml.Schema.Linq.XTypedElement Clone()
		{
			// With no inner content to copy, cloning goes through the general XTypedElement clone
			// service.
			return Xml.Schema.Linq.XTypedServices.CloneXTypedElement<DigestValue>(this);
		}
		
		Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
		{
			return Xml.Schema.Linq.ContentModelEntity.Default;
		}
	}
	
	/// <summary>
    ///http://www.w3.org/2000/09/xmldsig#:KeyInfo
    ///</summary>
	public class KeyInfo : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
	{
		
		
		/// <summary>
		/// The KeyInfoType object holding the key name, key value, retrieval, X509, PGP, SPKI and
		/// management children and the Id attribute.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private KeyInfoType ContentField;
		
		#region IXMetaData Members
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
		{
			get
			{
				// Qualified name KeyInfo in the XML-DSig namespace.
				return System.Xml.Linq.XName.Get("KeyInfo", "http://www.w3.org/2000/09/xmldsig#");
			}
		}
	
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
		{
			get
			{
				return Xml.Schema.Linq.SchemaOrigin.Element;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
		{
			get
			{
				return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
			}
		}
		
		System.Collections.Generic.Dictionary<System.Xml.Linq.XName,global::System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
		{
			get
			{
				// Child-element map comes from KeyInfoType, the type that actually lists the
				// KeyInfo children.
				Xml.Schema.Linq.IXMetaData content = this.Content;
				return content.LocalElementsDictionary;
			}
		}
		
		Xml.Schema.Linq.XTypedElement Xml.Schema.Linq.IXMetaData.Content
		{
			get
			{
				return this.Content;
			}
		}
		#endregion
		
		public static explicit operator KeyInfo(System.Xml.Linq.XElement xe)
		{
			if (xe == null)
				return null;
			// A null element gives null; otherwise a KeyInfo with KeyInfoType content is built
			// around xe.
			return Xml.Schema.Linq.XTypedServices.ToXTypedElement<KeyInfo, KeyInfoType>(xe, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
		public KeyInfo()
		{
			// Starts with empty KeyInfoType content named KeyInfo.
			this.SetInnerType(new KeyInfoType());
		}
		
		public KeyInfo(KeyInfoType content)
		{
			this.SetInnerType(content);
		}
		
		public override System.Xml.Linq.XElement Untyped
		{
			get
			{
				return base.Untyped;
			}
			set
			{
				// Keeps wrapper and content on one XElement, base first and then content.
				base.Untyped = value;
				ContentField.Untyped = value;
			}
		}
		
		public KeyInfoType Content
		{
			get
			{
				return this.ContentField;
			}
		}
		
		public System.Collections.Generic.IList<string> KeyName
		{
			get
			{
				// The list properties from here to MgmtData are all forwarded to the content; a
				// setter replaces the whole list of that child kind.
				return this.ContentField.KeyName;
			}
			set
			{
				this.ContentField.KeyName = value;
			}
		}
		
		public System.Collections.Generic.IList<KeyValue> KeyValue
		{
			get
			{
				// List elements are the typed KeyValue wrappers declared in this namespace.
				return this.ContentField.KeyValue;
			}
			set
			{
				this.ContentField.KeyValue = value;
			}
		}
		
		public System.Collections.Generic.IList<RetrievalMethod> RetrievalMethod
		{
			get
			{
				// Each entry is a RetrievalMethod wrapper, as defined below.
				return this.ContentField.RetrievalMethod;
			}
			set
			{
				this.ContentField.RetrievalMethod = value;
			}
		}
		
		public System.Collections.Generic.IList<X509Data> X509Data
		{
			get
			{
				return this.ContentField.X509Data;
			}
			set
			{
				this.ContentField.X509Data = value;
			}
		}
		
		public System.Collections.Generic.IList<PGPData> PGPData
		{
			get
			{
				return this.ContentField.PGPData;
			}
			set
			{
				this.ContentField.PGPData = value;
			}
		}
		
		public System.Collections.Generic.IList<SPKIData> SPKIData
		{
			get
			{
				return this.ContentField.SPKIData;
			}
			set
			{
				this.ContentField.SPKIData = value;
			}
		}
		
		public System.Collections.Generic.IList<string> MgmtData
		{
			get
			{
				return this.ContentField.MgmtData;
			}
			set
			{
				this.ContentField.MgmtData = value;
			}
		}
		
		public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any
		{
			get
			{
				// Wildcard children of the content; read-only.
				return this.ContentField.Any;
			}
		}
		
		public string Id
		{
			get
			{
				// The Id attribute is read and written as a plain string through the content.
				return this.ContentField.Id;
			}
			set
			{
				this.ContentField.Id = value;
			}
		}
		
		public void Save(string xmlFile)
		{
			Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
		}
		
		public void Save(System.IO.TextWriter tw)
		{
			Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
		}
		
		public void Save(System.Xml.XmlWriter xmlWriter)
		{
			Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
		}
		
		public static KeyInfo Load(string xmlFile)
		{
			// Loads a file and wraps the root as KeyInfo with KeyInfoType content.
			return Xml.Schema.Linq.XTypedServices.Load<KeyInfo, KeyInfoType>(xmlFile, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
        public static KeyInfo Parse(string xml)
		{
			return Xml.Schema.Linq.XTypedServices.Parse<KeyInfo, KeyInfoType>(xml, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
		public override Xml.Schema.Linq.XTypedElement Clone()
		{
			// Clones the content and wraps the copy in a new KeyInfo.
			return new KeyInfo((KeyInfoType)this.Content.Clone());
		}
		
		private void SetInnerType(KeyInfoType ContentField)
		{
			// Clone when rooted, then rename the content's element to KeyInfo.
			this.ContentField = (KeyInfoType)Xml.Schema.Linq.XTypedServices.GetCloneIfRooted(ContentField);
			Xml.Schema.Linq.XTypedServices.SetName(this, this.ContentField);
		}
		
		Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
		{
			return Xml.Schema.Linq.ContentModelEntity.Default;
		}
	}
	
	/// <summary>
    ///http://www.w3.org/2000/09/xmldsig#:KeyValue
    ///</summary>
	public class KeyValue : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
	{
		
		
		/// <summary>
		/// The KeyValueType object that carries the DSA or RSA key value child and the wildcard
		/// children.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private KeyValueType ContentField;
		
		#region IXMetaData Members
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
		{
			get
			{
				// Qualified name KeyValue in the XML-DSig namespace.
				return System.Xml.Linq.XName.Get("KeyValue", "http://www.w3.org/2000/09/xmldsig#");
			}
		}
	
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
		{
			get
			{
				return Xml.Schema.Linq.SchemaOrigin.Element;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
		{
			get
			{
				return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
			}
		}
		
		System.Collections.Generic.Dictionary<System.Xml.Linq.XName,global::System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
		{
			get
			{
				// Child-element map comes from KeyValueType.
				Xml.Schema.Linq.IXMetaData content = this.Content;
				return content.LocalElementsDictionary;
			}
		}
		
		Xml.Schema.Linq.XTypedElement Xml.Schema.Linq.IXMetaData.Content
		{
			get
			{
				return this.Content;
			}
		}
		#endregion
		
		public static explicit operator KeyValue(System.Xml.Linq.XElement xe)
		{
			if (xe == null)
				return null;
			// A null element gives null; otherwise a KeyValue with KeyValueType content is built
			// around xe.
			return Xml.Schema.Linq.XTypedServices.ToXTypedElement<KeyValue, KeyValueType>(xe, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
		public KeyValue()
		{
			// Starts with empty KeyValueType content named KeyValue.
			this.SetInnerType(new KeyValueType());
		}
		
		public KeyValue(KeyValueType content)
		{
			this.SetInnerType(content);
		}
		
		public override System.Xml.Linq.XElement Untyped
		{
			get
			{
				return base.Untyped;
			}
			set
			{
				// Keeps wrapper and content on one XElement.
				base.Untyped = value;
				ContentField.Untyped = value;
			}
		}
		
		public KeyValueType Content
		{
			get
			{
				return this.ContentField;
			}
		}
		
		public DSAKeyValue DSAKeyValue
		{
			get
			{
				// Unlike the lists in KeyInfo, this is a single DSAKeyValue wrapper, read and
				// written through the content.
				return this.ContentField.DSAKeyValue;
			}
			set
			{
				this.ContentField.DSAKeyValue = value;
			}
		}
		
		public RSAKeyValue RSAKeyValue
		{
			get
			{
				// Single RSAKeyValue wrapper, forwarded to the content in the same way.
				return this.ContentField.RSAKeyValue;
			}
			set
			{
				this.ContentField.RSAKeyValue = value;
			}
		}
		
		public System.Collections.Generic.IEnumerable<System.Xml.Linq.XElement> Any
		{
			get
			{
				// Wildcard children of the content; read-only.
				return this.ContentField.Any;
			}
		}
		
		public void Save(string xmlFile)
		{
			Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
		}
		
		public void Save(System.IO.TextWriter tw)
		{
			Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
		}
		
		public void Save(System.Xml.XmlWriter xmlWriter)
		{
			Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
		}
		
		public static KeyValue Load(string xmlFile)
		{
			// Loads a file and wraps the root as KeyValue with KeyValueType content.
			return Xml.Schema.Linq.XTypedServices.Load<KeyValue, KeyValueType>(xmlFile, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
        public static KeyValue Parse(string xml)
		{
			return Xml.Schema.Linq.XTypedServices.Parse<KeyValue, KeyValueType>(xml, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
		public override Xml.Schema.Linq.XTypedElement Clone()
		{
			// Clones the content and wraps the copy in a new KeyValue.
			return new KeyValue((KeyValueType)this.Content.Clone());
		}
		
		private void SetInnerType(KeyValueType ContentField)
		{
			// Clone when rooted, then rename the content's element to KeyValue.
			this.ContentField = (KeyValueType)Xml.Schema.Linq.XTypedServices.GetCloneIfRooted(ContentField);
			Xml.Schema.Linq.XTypedServices.SetName(this, this.ContentField);
		}
		
		Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
		{
			return Xml.Schema.Linq.ContentModelEntity.Default;
		}
	}
	
	/// <summary>
    ///http://www.w3.org/2000/09/xmldsig#:RetrievalMethod
    ///</summary>
	public class RetrievalMethod : Xml.Schema.Linq.XTypedElement, Xml.Schema.Linq.IXMetaData
	{
		
		
		/// <summary>
		/// The RetrievalMethodType object that holds the Transforms child and the URI and Type
		/// attributes.
		/// </summary>
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		private RetrievalMethodType ContentField;
		
		#region IXMetaData Members
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		System.Xml.Linq.XName Xml.Schema.Linq.IXMetaData.SchemaName
		{
			get
			{
				// Qualified name RetrievalMethod in the XML-DSig namespace.
				return System.Xml.Linq.XName.Get("RetrievalMethod", "http://www.w3.org/2000/09/xmldsig#");
			}
		}
	
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.SchemaOrigin Xml.Schema.Linq.IXMetaData.TypeOrigin
		{
			get
			{
				return Xml.Schema.Linq.SchemaOrigin.Element;
			}
		}
		
		[System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
		Xml.Schema.Linq.ILinqToXsdTypeManager Xml.Schema.Linq.IXMetaData.TypeManager
		{
			get
			{
				return www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance;
			}
		}
		
		System.Collections.Generic.Dictionary<System.Xml.Linq.XName,global::System.Type> Xml.Schema.Linq.IXMetaData.LocalElementsDictionary
		{
			get
			{
				// Child-element map comes from RetrievalMethodType.
				Xml.Schema.Linq.IXMetaData content = this.Content;
				return content.LocalElementsDictionary;
			}
		}
		
		Xml.Schema.Linq.XTypedElement Xml.Schema.Linq.IXMetaData.Content
		{
			get
			{
				return this.Content;
			}
		}
		#endregion
		
		public static explicit operator RetrievalMethod(System.Xml.Linq.XElement xe)
		{
			if (xe == null)
				return null;
			// A null element gives null; otherwise a RetrievalMethod with RetrievalMethodType
			// content is built around xe.
			return Xml.Schema.Linq.XTypedServices.ToXTypedElement<RetrievalMethod, RetrievalMethodType>(xe, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
		public RetrievalMethod()
		{
			// Starts with empty RetrievalMethodType content named RetrievalMethod.
			this.SetInnerType(new RetrievalMethodType());
		}
		
		public RetrievalMethod(RetrievalMethodType content)
		{
			this.SetInnerType(content);
		}
		
		public override System.Xml.Linq.XElement Untyped
		{
			get
			{
				return base.Untyped;
			}
			set
			{
				// Keeps wrapper and content on one XElement.
				base.Untyped = value;
				ContentField.Untyped = value;
			}
		}
		
		public RetrievalMethodType Content
		{
			get
			{
				return this.ContentField;
			}
		}
		
		public Transforms Transforms
		{
			get
			{
				// Single Transforms wrapper, read and written through the content.
				return this.ContentField.Transforms;
			}
			set
			{
				this.ContentField.Transforms = value;
			}
		}
		
		public System.Uri URI
		{
			get
			{
				// The URI attribute is exposed as a System.Uri.
				return this.ContentField.URI;
			}
			set
			{
				this.ContentField.URI = value;
			}
		}
		
		public System.Uri Type
		{
			get
			{
				// The Type attribute, also a Uri; the property name hides System.Type inside this
				// class, which is why the other classes' members write global::System.Type.
				return this.ContentField.Type;
			}
			set
			{
				this.ContentField.Type = value;
			}
		}
		
		public void Save(string xmlFile)
		{
			Xml.Schema.Linq.XTypedServices.Save(xmlFile, this.Untyped);
		}
		
		public void Save(System.IO.TextWriter tw)
		{
			Xml.Schema.Linq.XTypedServices.Save(tw, this.Untyped);
		}
		
		public void Save(System.Xml.XmlWriter xmlWriter)
		{
			Xml.Schema.Linq.XTypedServices.Save(xmlWriter, this.Untyped);
		}
		
		public static RetrievalMethod Load(string xmlFile)
		{
			// Loads a file and wraps the root as RetrievalMethod with RetrievalMethodType content.
			return Xml.Schema.Linq.XTypedServices.Load<RetrievalMethod, RetrievalMethodType>(xmlFile, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
        public static RetrievalMethod Parse(string xml)
		{
			return Xml.Schema.Linq.XTypedServices.Parse<RetrievalMethod, RetrievalMethodType>(xml, www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		
		public override Xml.Schema.Linq.XTypedElement Clone()
		{
			// Clones the content and wraps the copy in a new RetrievalMethod.
			return new RetrievalMethod((RetrievalMethodType)this.Content.Clone());
		}
		
		private void SetInnerType(RetrievalMethodType ContentField)
		{
			// Clone when rooted, then rename the content's element to RetrievalMethod.
			this.ContentField = (RetrievalMethodType)Xml.Schema.Linq.XTypedServices.GetCloneIfRooted(ContentField);
			Xml.Schema.Linq.XTypedServices.SetName(this, this.ContentField);
		}
		
		Xml.Schema.Linq.ContentModelEntity Xml.Schema.Linq.IXMetaData.GetContentModel()
		{
			return Xml.Schema.Linq.ContentModelEntity.Default;
		}
	}
}
