/*
 * Wraps the ebXML header SyncReply element as a typed LINQ to XML object. Its id and version
 * attributes, plus the SOAP mustUnderstand and actor attributes, are read and written as typed
 * properties on each access. A static validation automaton, built once by the static constructor,
 * accepts any number of child elements from namespaces other than the ebXML header namespace, and
 * Any enumerates them. The IXMetaData members report the element's name, origin, automaton and
 * shared type manager to the LINQ to XSD runtime. Save, Load, Parse and Clone delegate to
 * XTypedServices.
 */
namespace www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd {
	/// <summary>
	/// There is no documentation for this type.
	/// </summary>
	public class SyncReply : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
	{
		/// <summary>
		/// No documentation found.
		/// </summary>
		public static explicit operator SyncReply(global::System.Xml.Linq.XElement xe)
		{
			// A null element maps to null, so casting an absent child yields null.
			if (xe == null) return null;
			// Conversion uses the namespace's shared type manager, the same one TypeManager
			// returns.
			return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<SyncReply>(xe, global::www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}

		/// <summary>
		/// Assigned only by InitFSM and shared by every SyncReply.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::Xml.Schema.Linq.FSM validationStates;

		static SyncReply()
		{
			// Runs once before the type is first used, so the automaton is ready before the
			// runtime reads it.
			InitFSM();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SyncReply"/> class.
		/// </summary>
		public SyncReply()
		{
		}

		/// <summary>
		/// Gets an IEnumerable&lt;XElement&gt; of nodes in this instance which match any schema definition.
		/// </summary>
		public global::System.Collections.Generic.IEnumerable<global::System.Xml.Linq.XElement> Any {
			get {
				// Children matched by the default wildcard; the content model declares no named
				// child elements.
				return GetWildCards(global::Xml.Schema.Linq.WildCard.DefaultWildCard);
			}
		}

		/// <summary>
		/// There is no documentation for this type.
		/// </summary>
		public string id {
			get {
				global::System.Xml.Linq.XAttribute a = Attribute(global::System.Xml.Linq.XName.Get("id", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
				// Uses the xs:ID datatype; the attribute name carries the ebXML header namespace.
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
			}

			set {
				// Writes the attribute under the same namespaced name that the getter reads.
				SetAttribute(global::System.Xml.Linq.XName.Get("id", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
			}			
		}

		/// <summary>
		/// There is no documentation for this type.
		/// </summary>
		public string version {
			get {
				global::System.Xml.Linq.XAttribute a = Attribute(global::System.Xml.Linq.XName.Get("version", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
				// Read as plain xs:string from the ebXML header namespace.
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
				// Looked up in the SOAP 1.1 envelope namespace rather than the ebXML one.
				global::System.Xml.Linq.XAttribute a = Attribute(global::System.Xml.Linq.XName.Get("mustUnderstand", "http://schemas.xmlsoap.org/soap/envelope/"));
				// Parsed as xs:boolean, which accepts the 1 or 0 that the setter writes.
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(a, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}

			set {
				// Maps true to 1 and false to 0 and validates the value as xs:int. For example,
				// setting false writes mustUnderstand="0".
				SetAttribute(global::System.Xml.Linq.XName.Get("mustUnderstand", "http://schemas.xmlsoap.org/soap/envelope/"), (value ? 1 : 0), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
			}			
		}

		/// <summary>
		/// There is no documentation for this type.
		/// </summary>
		public global::System.Uri actor {
			get {
				global::System.Xml.Linq.XAttribute a = Attribute(global::System.Xml.Linq.XName.Get("actor", "http://schemas.xmlsoap.org/soap/envelope/"));
				// The SOAP envelope actor attribute, parsed as xs:anyURI into a System.Uri.
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<global::System.Uri>(a, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
			}

			set {
				// Writes the Uri back with the xs:anyURI datatype.
				SetAttribute(global::System.Xml.Linq.XName.Get("actor", "http://schemas.xmlsoap.org/soap/envelope/"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.AnyUri).Datatype);
			}			
		}
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
			get {
				// The qualified name that ties this type to SyncReply elements in the ebXML header
				// namespace.
				return global::System.Xml.Linq.XName.Get("SyncReply", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
			get {
				// Identifies this type as standing for an element declaration.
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
			// Writes base.Untyped, the underlying XElement, with its current attributes and
			// children.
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

		public static SyncReply Load(string xmlFile)
		{
			// Returns the file's root element typed as SyncReply.
			return global::Xml.Schema.Linq.XTypedServices.Load<SyncReply>(xmlFile);
		}

		public static SyncReply Parse(string xml)
		{
			// Works like Load, but from an XML string.
			return global::Xml.Schema.Linq.XTypedServices.Parse<SyncReply>(xml);
		}

		/// <summary>
		/// No documentation found.
		/// </summary>
		public override global::Xml.Schema.Linq.XTypedElement Clone()
		{
			// The result is typed as SyncReply behind the base return type.
			return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<SyncReply>(this);
		}

		global::Xml.Schema.Linq.FSM global::Xml.Schema.Linq.IXMetaData.GetValidationStates() {
			// Returns the single automaton built in InitFSM.
			return validationStates;
		}

		private static void InitFSM()
		{
			// Initialize state transitions.
			global::System.Collections.Generic.Dictionary<int, global::Xml.Schema.Linq.Transitions> stateTable = new global::System.Collections.Generic.Dictionary<int, global::Xml.Schema.Linq.Transitions>();
			// State 1 loops back to itself on any element whose namespace differs from the ebXML
			// header namespace.
			stateTable.Add(1, new global::Xml.Schema.Linq.Transitions(new global::Xml.Schema.Linq.SingleTransition[] {new global::Xml.Schema.Linq.SingleTransition((new global::Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd")), 1)}) );
			// Create the validation FSM.
			validationStates = new global::Xml.Schema.Linq.FSM(1, new global::Xml.Schema.Linq.Set<int>(new int[] {1}), stateTable);
		}
    }

}
