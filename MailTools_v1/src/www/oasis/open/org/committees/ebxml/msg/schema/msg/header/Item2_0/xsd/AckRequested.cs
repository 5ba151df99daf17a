/*
 * Wraps an AckRequested element of the ebXML message header namespace as a typed LINQ to XML
 * object. Its id, version and signed attributes, plus the SOAP mustUnderstand and actor
 * attributes, are exposed as typed properties that read and write the underlying attributes on
 * every access. Child content is open. A class-wide validation automaton, built once in the static
 * constructor, accepts any number of elements from other namespaces, and Any enumerates such
 * children. The IXMetaData members give the LINQ to XSD runtime the element's name, origin and
 * shared type manager. Save, Load, Parse and Clone delegate to XTypedServices.
 */
namespace www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd {
	/// <summary>
	/// There is no documentation for this type.
	/// </summary>
	public class AckRequested : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
	{
		/// <summary>
		/// No documentation found.
		/// </summary>
		public static explicit operator AckRequested(global::System.Xml.Linq.XElement xe)
		{
			// A null element maps to null rather than to an empty wrapper, so the result of
			// looking up an absent child can be cast directly.
			if (xe == null) return null;
			// Any other element is converted through the namespace's shared type manager, the same
			// instance that TypeManager reports below.
			return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<AckRequested>(xe, global::www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}

		/// <summary>
		/// Shared by all instances; InitFSM assigns it once from the static constructor and
		/// GetValidationStates returns it unchanged.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::Xml.Schema.Linq.FSM validationStates;

		static AckRequested()
		{
			// Runs once before the type is first used, so validationStates is already set whenever
			// the runtime asks for it.
			InitFSM();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="AckRequested"/> class.
		/// </summary>
		public AckRequested()
		{
		}

		/// <summary>
		/// Gets an IEnumerable&lt;XElement&gt; of nodes in this instance which match any schema definition.
		/// </summary>
		public global::System.Collections.Generic.IEnumerable<global::System.Xml.Linq.XElement> Any {
			get {
				// Yields the child elements matched by the default wildcard; the content model
				// names no child elements, so extension content is read through this property.
				return GetWildCards(global::Xml.Schema.Linq.WildCard.DefaultWildCard);
			}
		}

		/// <summary>
		/// There is no documentation for this type.
		/// </summary>
		public string id {
			get {
				// The attribute name is qualified with the ebXML header namespace, so an
				// unqualified id attribute on the element is not matched.
				global::System.Xml.Linq.XAttribute a = Attribute(global::System.Xml.Linq.XName.Get("id", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
				// Converted with the built-in xs:ID datatype rather than plain xs:string, as
				// version uses.
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
			}

			set {
				// Writes or replaces the same namespaced attribute that the getter reads, using
				// the xs:ID datatype.
				SetAttribute(global::System.Xml.Linq.XName.Get("id", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
			}			
		}

		/// <summary>
		/// There is no documentation for this type.
		/// </summary>
		public string version {
			get {
				// Qualified with the ebXML header namespace like id, but read as a plain
				// xs:string.
				global::System.Xml.Linq.XAttribute a = Attribute(global::System.Xml.Linq.XName.Get("version", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}

			set {
				SetAttribute(global::System.Xml.Linq.XName.Get("version", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.String).Datatype);
			}			
		}

		/// <summary>
		/// There is no documentation for this type.
		/// </summary>
		public bool mustUnderstand {
			get {
				// Unlike id and version, this attribute is looked up in the SOAP 1.1 envelope
				// namespace.
				global::System.Xml.Linq.XAttribute a = Attribute(global::System.Xml.Linq.XName.Get("mustUnderstand", "http://schemas.xmlsoap.org/soap/envelope/"));
				// Read as xs:boolean, whose lexical forms include 1 and 0, so a value written by
				// the setter below reads back as the same bool.
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(a, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}

			set {
				// Stored as an integer: setting true writes mustUnderstand="1" in the SOAP
				// envelope namespace, and setting false writes 0.
				SetAttribute(global::System.Xml.Linq.XName.Get("mustUnderstand", "http://schemas.xmlsoap.org/soap/envelope/"), (value ? 1 : 0), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
			}			
		}

		/// <summary>
		/// There is no documentation for this type.
		/// </summary>
		public global::System.Uri actor {
			get {
				// Also a SOAP envelope attribute; it is parsed as xs:anyURI into a System.Uri.
				global::System.Xml.Linq.XAttribute a = Attribute(global::System.Xml.Linq.XName.Get("actor", "http://schemas.xmlsoap.org/soap/envelope/"));
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.Uri>(a, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
			}

			set {
				SetAttribute(global::System.Xml.Linq.XName.Get("actor", "http://schemas.xmlsoap.org/soap/envelope/"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
			}			
		}

		/// <summary>
		/// There is no documentation for this type.
		/// </summary>
		public bool signed {
			get {
				// Qualified with the ebXML header namespace; unlike mustUnderstand, it is both
				// read and written as xs:boolean.
				global::System.Xml.Linq.XAttribute a = Attribute(global::System.Xml.Linq.XName.Get("signed", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(a, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}

			set {
				// Written with the xs:boolean datatype instead of being mapped to 1 or 0 as
				// mustUnderstand is.
				SetAttribute(global::System.Xml.Linq.XName.Get("signed", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}			
		}
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
			get {
				// The qualified name the runtime uses for this element; it must match the name and
				// namespace of the element in documents.
				return global::System.Xml.Linq.XName.Get("AckRequested", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
			get {
				// Tells the runtime that this type stands for an element declaration rather than a
				// named type.
				return global::Xml.Schema.Linq.SchemaOrigin.Element;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
			get {
				return global::www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance;
			}
		}


		/// <summary>
		/// Saves the XML Document to the specified file.
		/// </summary>
		public void Save(string xmlFile)
		{
			// base.Untyped is the underlying XElement, so the output holds the element with its
			// current attributes and children.
			global::Xml.Schema.Linq.XTypedServices.Save(xmlFile, base.Untyped);
		}

		public void Save(global::System.IO.TextWriter tw)
		{
			global::Xml.Schema.Linq.XTypedServices.Save(tw, base.Untyped);
		}

		public void Save(global::System.Xml.XmlWriter xmlWriter)
		{
			global::Xml.Schema.Linq.XTypedServices.Save(xmlWriter, base.Untyped);
		}

		public static AckRequested Load(string xmlFile)
		{
			// Loads the file and returns its root element typed as AckRequested.
			return global::Xml.Schema.Linq.XTypedServices.Load<AckRequested>(xmlFile);
		}

		public static AckRequested Parse(string xml)
		{
			// Works like Load, but reads from an XML string instead of a file path.
			return global::Xml.Schema.Linq.XTypedServices.Parse<AckRequested>(xml);
		}

		/// <summary>
		/// No documentation found.
		/// </summary>
		public override global::Xml.Schema.Linq.XTypedElement Clone()
		{
			// The result is typed as AckRequested, although the declared return type is the base
			// class.
			return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<AckRequested>(this);
		}

		global::Xml.Schema.Linq.FSM global::Xml.Schema.Linq.IXMetaData.GetValidationStates() {
			return validationStates;
		}

		private static void InitFSM()
		{
			// Initialize state transitions.
			global::System.Collections.Generic.Dictionary<int, global::Xml.Schema.Linq.Transitions> stateTable = new global::System.Collections.Generic.Dictionary<int, global::Xml.Schema.Linq.Transitions>();
			// State 1 has one transition. Any element whose namespace is not the ebXML header
			// namespace leads back to state 1, so such elements may repeat.
			stateTable.Add(1, new global::Xml.Schema.Linq.Transitions(new global::Xml.Schema.Linq.SingleTransition[] {new global::Xml.Schema.Linq.SingleTransition((new global::Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd")), 1)}) );
			// Create the validation FSM.
			validationStates = new global::Xml.Schema.Linq.FSM(1, new global::Xml.Schema.Linq.Set<int>(new int[] {1}), stateTable);
		}
    }

}
