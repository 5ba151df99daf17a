/*
 * Wraps the ebXML header DuplicateElimination element as a typed LINQ to XML object that declares
 * no typed attributes or children. It reports its qualified name, its element origin and the
 * shared type manager to the LINQ to XSD runtime. Instead of a validation automaton it supplies
 * the library's default content model. Saving, loading, parsing and cloning are delegated to
 * XTypedServices.
 */
namespace www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd {
	/// <summary>
	/// There is no documentation for this type.
	/// </summary>
	public class DuplicateElimination : global::Xml.Schema.Linq.XTypedElement, global::Xml.Schema.Linq.IXMetaData
	{
		/// <summary>
		/// No documentation found.
		/// </summary>
		public static explicit operator DuplicateElimination(global::System.Xml.Linq.XElement xe)
		{
			// A null element maps to null, so casting a missing child yields null.
			if (xe == null) return null;
			// Conversion goes through the same shared type manager that TypeManager returns.
			return global::Xml.Schema.Linq.XTypedServices.ToXTypedElement<DuplicateElimination>(xe, global::www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance);
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="DuplicateElimination"/> class.
		/// </summary>
		public DuplicateElimination()
		{
		}
		[global::System.Diagnostics.DebuggerBrowsableAttribute(global::System.Diagnostics.DebuggerBrowsableState.Never)]
		global::System.Xml.Linq.XName global::Xml.Schema.Linq.IXMetaData.SchemaName {
			get {
				// The runtime matches elements by this name and the ebXML header namespace.
				return global::System.Xml.Linq.XName.Get("DuplicateElimination", "http://www.oasis-open.org/committees/ebxml-msg/schema/msg-header-2_0.xsd");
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
				return global::www.oasis.open.org.committees.ebxml.msg.schema.msg.header.Item2_0.xsd.LinqToXsdTypeManager.Instance;
			}
		}


		/// <summary>
		/// Saves the XML Document to the specified file.
		/// </summary>
		public void Save(string xmlFile)
		{
			// Writes the underlying XElement held by the base class.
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

		public static DuplicateElimination Load(string xmlFile)
		{
			// Returns the file's root element typed as DuplicateElimination.
			return global::Xml.Schema.Linq.XTypedServices.Load<DuplicateElimination>(xmlFile);
		}

		public static DuplicateElimination Parse(string xml)
		{
			// Works like Load, but takes the XML text itself.
			return global::Xml.Schema.Linq.XTypedServices.Parse<DuplicateElimination>(xml);
		}

		/// <summary>
		/// No documentation found.
		/// </summary>
		public override global::Xml.Schema.Linq.XTypedElement Clone()
		{
			return global::Xml.Schema.Linq.XTypedServices.CloneXTypedElement<DuplicateElimination>(this);
		}

		global::Xml.Schema.Linq.ContentModelEntity global::Xml.Schema.Linq.IXMetaData.GetContentModel() {
			// Returns the library's default content model. Unlike the other types here, this class
			// builds no state table or element dictionary.
			return global::Xml.Schema.Linq.ContentModelEntity.Default;
		}


    }

}
