/*
 * NumResult element holding a numeric result as a PQ together with a CS-typed ArithmeticComp.
 */
namespace Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Labsvar_v14.XmlClasses
{
    using Galbemex.Unique.Common.Libraries.Samhandling.MessageTools_v1.Messages.Kith.XmlClasses;

    [System.Xml.Serialization.XmlRootAttribute(ElementName="NumResult", IsNullable=false)]
    [System.SerializableAttribute()]
    public class NumResult {
    
        /// <summary>
        /// ArithmeticComp is a separate optional CS child. A null value writes no element, and
        /// nothing here ties it to NumResultValue.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(CS), ElementName="ArithmeticComp", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public CS __ArithmeticComp;
        
        /// <summary>
        /// The result quantity itself, a PQ; a null value leaves it out.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute(Type=typeof(PQ), ElementName="NumResultValue", IsNullable=false, Form=System.Xml.Schema.XmlSchemaForm.Qualified)]
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public PQ __NumResultValue;
    }
}
