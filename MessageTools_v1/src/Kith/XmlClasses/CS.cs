/*
 * Describes one XML type, CS, with two string attributes, V and DN, that other message classes
 * reuse by inheritance or as a field type.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses {
    [System.SerializableAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="CS", Namespace="http://www.kith.no/xmlstds")]
    public class CS {
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="V", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="token", Namespace="http://www.kith.no/xmlstds")]
        public string __V;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="DN", Form=System.Xml.Schema.XmlSchemaForm.Unqualified, DataType="string", Namespace="http://www.kith.no/xmlstds")]
        public string __DN;

        /// <summary>
        /// Needed by XmlSerializer; both fields stay null until attributes are read or assigned.
        /// </summary>
        public CS() {
        }

        /// <summary>
        /// Sets both attributes at once, so a value can be built in code before serializing.
        /// </summary>
        public CS(string v, string dn) {
            __V = v;
            __DN = dn;
        }
    }
}
