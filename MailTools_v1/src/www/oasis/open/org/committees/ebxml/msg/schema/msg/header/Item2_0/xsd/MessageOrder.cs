/*
 * Wraps the ebXML header MessageOrder element as a typed object. Its content must begin with one
 * SequenceNumber child from the same namespace, optionally followed by extension elements from
 * other namespaces. A static dictionary maps the SequenceNumber name to its typed class, and a
 * static automaton encodes that order. The static constructor fills both once, and they reach the
 * LINQ to XSD runtime through IXMetaData. The SequenceNumber property converts the child into its
 * typed class, and Any exposes wildcard children. The id, version and mustUnderstand properties
 * read and write the attributes on each access.
 */
namespace www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd {
	/// <summary>
	/// There is no documentation for this type.
	/// </summary>
	public class MessageOrder : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
	{
		/// <summary>
		/// No documentation found.
		/// </summary>
		public static explicit operator MessageOrder(global::System.Xml.Linq.XElement xe)
		{
			// A null element maps to null, so a missing MessageOrder child can be cast directly.
			if (xe == null) return null;
			return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<MessageOrder>(xe, global::www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}

		/// <summary>
		/// Maps child element names to their typed classes. The initializer creates it empty, and
		/// C# runs that initializer before the static constructor body, so BuildElementDictionary
		/// can add to it.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> localElementDictionary = new global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type>();

		/// <summary>
		/// Set once by InitFSM and shared by every MessageOrder instance.
		/// </summary>
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		private static global::Xml.Schema.Linq.FSM validationStates;

		static MessageOrder()
		{
			// The dictionary is filled first, then the automaton. Both are complete before any
			// instance can be created.
			BuildElementDictionary();
			InitFSM();
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="MessageOrder"/> class.
		/// </summary>
		public MessageOrder()
		{
		}

		/// <summary>
		/// Gets or sets the SequenceNumber element.
		/// </summary>
		public SequenceNumber SequenceNumber {
			get {
				// Looks up the SequenceNumber child under the ebXML header namespace, the same
				// name used in the dictionary and the state table.
				global::System.Xml.Linq.XElement content = base.Element(global::System.Xml.Linq.XName.Get("SequenceNumber", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
				// Converted through SequenceNumber's explicit operator from XElement.
				return (SequenceNumber)content;
			}

			set {
				// Writes the child under the same qualified name that the getter reads.
				base.SetElement(global::System.Xml.Linq.XName.Get("SequenceNumber", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value);
			}			
		}

		/// <summary>
		/// Gets an IEnumerable&lt;XElement&gt; of nodes in this instance which match any schema definition.
		/// </summary>
		public global::System.Collections.Generic.IEnumerable<global::System.Xml.Linq.XElement> Any {
			get {
				// Yields children matched by the default wildcard, such as extension elements that
				// follow SequenceNumber.
				return GetWildCards(global::Xml.Schema.Linq.WildCard.DefaultWildCard);
			}
		}

		/// <summary>
		/// There is no documentation for this type.
		/// </summary>
		public string id {
			get {
				global::System.Xml.Linq.XAttribute a = Attribute(global::System.Xml.Linq.XName.Get("id", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"));
				// Parsed with the built-in xs:ID datatype; the attribute is qualified with the
				// ebXML header namespace.
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<string>(a, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
			}

			set {
				SetAttribute(global::System.Xml.Linq.XName.Get("id", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), value, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Id).Datatype);
			}			
		}

		/// <summary>
		/// There is no documentation for this type.
		/// </summary>
		public string version {
			get {
				// Same namespace as id, but read as a plain xs:string.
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
				// This attribute belongs to the SOAP 1.1 envelope namespace, not the ebXML header
				// namespace.
				global::System.Xml.Linq.XAttribute a = Attribute(global::System.Xml.Linq.XName.Get("mustUnderstand", "http://schemas.xmlsoap.org/soap/envelope/"));
				// xs:boolean accepts 1 and 0 as well as true and false, so the integer form
				// written below reads back correctly.
				return global::Xml.Schema.Linq.XTypedServices.ParseValue<bool>(a, global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Boolean).Datatype);
			}

			set {
				// true is stored as 1 and false as 0, validated as xs:int.
				SetAttribute(global::System.Xml.Linq.XName.Get("mustUnderstand", "http://schemas.xmlsoap.org/soap/envelope/"), (value ? 1 : 0), global::System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(global::System.Xml.Schema.XmlTypeCode.Int).Datatype);
			}			
		}
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Collections.Generic.Dictionary<global::System.Xml.Linq.XName, global::System.Type> global::Xml.Schema.Linq.IXMetaData.LocalElementsDictionary {
			get {
				// Returns the shared static dictionary itself, so any change made through this
				// property affects every MessageOrder.
				return localElementDictionary;
			}
		}
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
			get {
				// The qualified element name the runtime associates with this type.
				return global::System.Xml.Linq.XName.Get("MessageOrder", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.SchemaOrigin global::Xml.Schema.Linq.IXMetaData.TypeOrigin {
			get {
				return global::Xml.Schema.Linq.SchemaOrigin.Element;
			}
		}

		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::Xml.Schema.Linq.ILinqToXsdTypeManager global::Xml.Schema.Linq.IXMetaData.TypeManager {
			get {
				// The same type manager instance that the explicit operator uses.
				return global::www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance;
			}
		}


		/// <summary>
		/// Saves the XML Document to the specified file.
		/// </summary>
		public void Save(string xmlFile)
		{
			// Saves the base class's underlying XElement with its current content.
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

		public static MessageOrder Load(string xmlFile)
		{
			// Returns the file's root element typed as MessageOrder.
			return global::Xml.Schema.Linq.XTypedServices.Load<MessageOrder>(xmlFile);
		}

		public static MessageOrder Parse(string xml)
		{
			// Works like Load, but parses XML text instead of reading a file.
			return global::Xml.Schema.Linq.XTypedServices.Parse<MessageOrder>(xml);
		}

		/// <summary>
		/// No documentation found.
		/// </summary>
		public override global::Xml.Schema.Linq.XTypedElement Clone()
		{
			// Produces a MessageOrder-typed result behind the base return type.
			return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<MessageOrder>(this);
		}

		private static void BuildElementDictionary()
		{
			// The only entry. Its key is the same qualified name that the property and the state
			// table use for SequenceNumber.
			localElementDictionary.Add(global::System.Xml.Linq.XName.Get("SequenceNumber", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), typeof(SequenceNumber));
		}

		global::Xml.Schema.Linq.FSM global::Xml.Schema.Linq.IXMetaData.GetValidationStates() {
			// Returns the automaton that InitFSM built once for the whole class.
			return validationStates;
		}

		private static void InitFSM()
		{
			// Initialize state transitions.
			global::System.Collections.Generic.Dictionary<int, global::Xml.Schema.Linq.Transitions> stateTable = new global::System.Collections.Generic.Dictionary<int, global::Xml.Schema.Linq.Transitions>();
			// From start state 1, the only move is on a SequenceNumber element, which leads to
			// state 2. Any other first child has no transition.
			stateTable.Add(1, new global::Xml.Schema.Linq.Transitions(new global::Xml.Schema.Linq.SingleTransition[] { 
			                                                          new global::Xml.Schema.Linq.SingleTransition(global::System.Xml.Linq.XName.Get("SequenceNumber", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd"), 2)}));
			// State 2 loops on elements from namespaces other than the ebXML header namespace, so
			// any number of extensions may follow SequenceNumber.
			stateTable.Add(2, new global::Xml.Schema.Linq.Transitions(new global::Xml.Schema.Linq.SingleTransition[] {
			                                                          new global::Xml.Schema.Linq.SingleTransition((new global::Xml.Schema.Linq.WildCard("##other", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd")), 2)}) );
			// Create the validation FSM.
			validationStates = new global::Xml.Schema.Linq.FSM(1, new global::Xml.Schema.Linq.Set<int>(new int[] {2}), stateTable);
		}
    }

}
