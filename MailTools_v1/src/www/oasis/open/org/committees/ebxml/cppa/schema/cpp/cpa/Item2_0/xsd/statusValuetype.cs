/*
 * Holds no instance data, and the private constructor keeps it from being created. Its static
 * validator is the xs:NMTOKEN restriction for a status value, which other generated code can check
 * strings against.
 */
namespace www.oasis.open.org.committees.ebxml.cppa.schema.cpp.cpa.Item2_0.xsd {
    using System.Diagnostics;
    using System.Xml.Serialization;
    using System.Xml.Schema;
    using Xml.Schema.Linq;
    
    
    /// <schema>
    /// <targetNamespace>http://www.oasis-open.org/committees/ebxml-cppa/schema/cpp-cpa-2_0.xsd</targetNamespace>
    /// <elementFormDefault>qualified</elementFormDefault>
    /// <attributeFormDefault>unqualified</attributeFormDefault>
    /// </schema>
    public sealed class statusValuetype {
        
        /// <summary>
        ///Private constructor for class code&lt;see cref="statusValuetype"/&gt; to prevent default constructor creation.</summary>
        private statusValuetype() {
        }
        
        /// <summary>
        /// Only the enumeration facet is active, so a valid value is exactly "agreed", "signed" or
        /// "proposed". The zero and null arguments leave the length, pattern and bound facets
        /// unset, and whitespace is preserved.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsableAttribute(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.NmToken), new RestrictionFacets(RestrictionFlags.Enumeration, new object[] {
                        "agreed",
                        "signed",
                        "proposed"}, 0, 0, null, null, 0, null, null, 0, ((string[])(null)), 0, XmlSchemaWhiteSpace.Preserve));
    }
}
