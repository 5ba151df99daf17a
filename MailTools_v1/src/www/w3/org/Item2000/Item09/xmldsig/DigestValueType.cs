/*
 * Holds the validator for digest values, which checks content against the XML Schema base64Binary
 * type; the private constructor stops the class from being instantiated.
 */
using Xml.Schema.Linq;
using System.Diagnostics;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace www.w3.org.Item2000.Item09.xmldsig
{
    public sealed class DigestValueType
    {
        #region Ctors
        private DigestValueType()
        {
        }
        #endregion

        #region Data Members
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        public static SimpleTypeValidator TypeDefinition = new AtomicSimpleTypeValidator(
            XmlSchemaType.GetBuiltInSimpleType(XmlTypeCode.Base64Binary), null);

        #endregion
    }
}
