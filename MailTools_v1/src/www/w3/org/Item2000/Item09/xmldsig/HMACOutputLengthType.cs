#pragma warning disable 1591

namespace www.w3.org.Item2000.Item09.xmldsig {
    
    
    /// <summary>
    ///Simple type based on &lt;{http://www.w3.org/2001/XMLSchema}integer&gt; that serves as base for &lt;HMACOutputLength&gt;.
    ///</summary>
    public sealed class HMACOutputLengthType {
        
        /// <summary>
        /// Private constructor: the class is never instantiated and only carries the validator
        /// below.
        /// </summary>
        private HMACOutputLengthType() {
        }
        
        /// <summary>
        /// Validates values against the built-in xs:integer type.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(System.Diagnostics.DebuggerBrowsableState.Never)]
        public static Xml.Schema.Linq.SimpleTypeValidator TypeDefinition = new Xml.Schema.Linq.AtomicSimpleTypeValidator(System.Xml.Schema.XmlSchemaType.GetBuiltInSimpleType(System.Xml.Schema.XmlTypeCode.Integer), null);
    }
}
#pragma warning restore 1591
